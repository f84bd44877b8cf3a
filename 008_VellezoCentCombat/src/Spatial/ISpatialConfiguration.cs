/*
 * Spatial rules read as plain numbers: reach and confined-space modifiers, two of which come with
 * an increment per point of difference, and the one weapon skill type exempt from confined space.
 */
using Vellezo.Cent.Items.Weapons;

namespace Vellezo.Cent.Combat.Spatial
{
    /// <summary>
    /// Reach and confined space rules.
    /// </summary>
    public interface ISpatialConfiguration
    {
        int InferiorReachModifier { get; }
        int InferiorReachModifierDiffIncrement { get; }
        int ConfinedSpaceMaxReach { get; }
        int ConfinedSpaceAttackModifier { get; }
        int ConfinedSpaceAttackModifierDiffIncrement { get; }
        int ShieldlessConfinedSpaceModifier { get; }
        int SuperiorityDeniedDuration { get; }
        WeaponSkillType ConfinedExemptWeapon { get; }
        int OpponentTooCloseMultiplier { get; }
        int ReachRecoverPenalty { get; }
    }
}
