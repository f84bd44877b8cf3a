/*
 * Supplies the texts for a hit that may wound: armour outcomes, the armour-bypass roll, short
 * quick messages, longer log lines and descriptors for outcomes known before rolling.
 */
using Vellezo.Cent.Combat.Modifiers;

namespace Vellezo.Cent.Combat.Messages.Containers
{
    /// <summary>
    /// Texts of a hit that can wound: graze, armour bypass and damage.
    /// </summary>
    public interface IWoundableMessageContainer
    {
        /// <summary>
        /// Only these two are CombatMessageTemplate values; the other texts are plain strings.
        /// </summary>
        CombatMessageTemplate ArmorHit { get; }
        CombatMessageTemplate ArmorBypassed { get; }
        string LogArmorBypassRoll { get; }
        string ArmorBypassRollTitle { get; }
        string ArmorBypassModifierTitle { get; }
        /// <summary>
        /// Quick texts are the short forms; the Log texts below are the log versions.
        /// </summary>
        string QuickHit { get; }
        string QuickGrazed { get; }
        string LogOnlyHardpressed { get; }
        string LogHit { get; }
        string LogOnlyGrazed { get; }
        string LogAttackMarginDetail { get; }
        string LogGrazedDetail { get; }
        string LogDamage { get; }
        IPotentialOutcomesDescriptorSet PotentialOutcomesDescriptors { get; }
    }
}
