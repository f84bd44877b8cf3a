/*
 * Settings and services shared by battles: main formation, combat and skipped-combat
 * configurations, the factory and default type for individual combats, effect repositories for
 * formation and hail, the default commitment, fatigue and morale decipherers, and configurations
 * for shield push, pivot, fury and extra momentum.
 */
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using Vellezo.Cent.Combat.Formation.Battalions.Effects;
using Vellezo.Cent.Combat.Formation.Engagement.Individual;
using Vellezo.Cent.Combat.Formation.Engagement.Special;
using Vellezo.Cent.Combat.Formation.Throws.Effects;
using Vellezo.Cent.Characters.NonAbilities;

namespace Vellezo.Cent.Combat.Formation
{
    public interface IBattleCommonSetup
    {
        IMainFormationConfiguration MainFormationSettings { get; }
        IMainCombatConfiguration MainCombatSettings { get; }
        ISkippedCombatConfiguration SkipCombatSettings { get; }
        /// <summary>
        /// IndividualCombatFactory and DefaultIndividualCombatType come as a pair: one builds
        /// individual combats, the other names the combat type.
        /// </summary>
        ICombatFactory IndividualCombatFactory { get; }
        CombatType DefaultIndividualCombatType { get; }
        IEffectDataRepositoryFormation EffectRepositoryFormation { get; }
        IEffectDataRepositoryHail EffectRepositoryHail { get; }
        ICommitment DefaultCommitment { get; }
        FatigueDecipherer FatigueDecipherer { get; }
        MoraleDecipherer MoraleDecipherer { get; }
        IShieldPushConfiguration ShieldPushSettings { get; }
        IPivotConfiguration PivotSettings { get; }
        IFuryConfiguration FurySettings { get; }
        IExtraMomentumConfiguration ExtraMomentumSettings { get; }
    }
}
