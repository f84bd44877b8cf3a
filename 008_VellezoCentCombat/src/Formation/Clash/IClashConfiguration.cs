/*
 * Integer clash tuning: repetition counts and damage for momentum and advantage, a minimum
 * commitment sum, modifier and bonus values, and divisors for leader abilities, discipline, skill,
 * impact and shield push.
 */
namespace Vellezo.Cent.Combat.Formation.Clash
{
    public interface IClashConfiguration
    {
        int MomentumRepetitions { get; }
        int AdvantageRepetitions { get; }
        int MomentumDamage { get; }
        int AdvantageBaseDamage { get; }
        int MinimumCommitmentSum { get; }
        int AdvantageBaseModifier { get; }
        int MomentumSuperiorityBonus { get; }
        int FlankedInitiativeModifier { get; }
        int LeaderAbilitiesInitiativeDivisor { get; }
        int DisciplineDivisor { get; }
        int CombatSkillDivisor { get; }
        int ImpactStrengthDivisor { get; }
        int ImpactConstitutionDivisor { get; }
        int ShieldPushStrConDivisor { get; }
        int ShieldPushDepthDivisor { get; }
        /// <summary>
        /// These are named as changes to DisciplineDivisor and CombatSkillDivisor above. The
        /// interface does not say whether they add to or replace those values.
        /// </summary>
        int LooseDisciplineDivisorChange { get; }
        int LooseCombatSkillDivisorChange { get; }
    }
}
