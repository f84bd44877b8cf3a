using Vellezo.Cent.Combat.Modifiers.Identifiers;

namespace Vellezo.Cent.Combat.Formation.Engagement.Individual.Modifiers
{
    /// <summary>
    /// Identifiers of the modifiers of threat and kill rolls; the id strings must stay unique among
    /// modifier types.
    /// </summary>
    public class ModifierTypeFormationKill : ModifierType
    {
        protected ModifierTypeFormationKill(string id) : base(id)
        {
        }

        public static readonly ModifierType AwaCrdDefense = new ModifierTypeFormationKill("FORMATION_KILL_AWA_CRD_DEFENSE");
        public static readonly ModifierType DefenseSkill = new ModifierTypeFormationKill("FORMATION_KILL_DEFENSE_SKILL");
        public static readonly ModifierType DifficultyKill = new ModifierTypeFormationKill("FORMATION_KILL_DIFF_KILL");
        public static readonly ModifierType DifficultyThreat = new ModifierTypeFormationKill("FORMATION_KILL_DIFF_THREAT");
        public static readonly ModifierType FreshlyRotatedOpponent = new ModifierTypeFormationKill("FORMATION_KILL_FRESHLY_ROTATED_OPPONENT");
        public static readonly ModifierType QckAttack = new ModifierTypeFormationKill("FORMATION_KILL_QCK_ATTACK");
        public static readonly ModifierType ShieldAttackAdvantage = new ModifierTypeFormationKill("FORMATION_KILL_SHIELD_ATTACK_ADVANTAGE");
        public static readonly ModifierType UnitArmor = new ModifierTypeFormationKill("FORMATION_KILL_UNIT_ARMOR");
        public static readonly ModifierType WeaponSkill = new ModifierTypeFormationKill("FORMATION_KILL_WEAPON_SKILL");
    }
}
