/*
 * Groups what a ranged hit outside combat is resolved from: the weapon types and range classes to
 * look up, the armour bypass and protection settings, a normalization, a strength damage
 * calculator and the stat interpreters.
 */
using System.Collections.Generic;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Combat.Armor;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Items.Armors.General;

namespace Vellezo.Cent.Combat.RangedHit
{
    /// <summary>
    /// Settings of a hit by a ranged weapon outside combat.
    /// </summary>
    public interface IHitByRangedConfiguration
    {
        IReadOnlyCollection<IRangedWeaponData> RangedWeapons { get; }
        /// <summary>
        /// Each range class carries its own bypass skill modifier, so how hard it is to bypass
        /// armour depends on the range class picked.
        /// </summary>
        IReadOnlyCollection<IDistanceDifficulty> Distances { get; }
        IArmorBypassConfiguration ArmorBypassSettings { get; }
        IArmorProtectionConfiguration ArmorProtectionSettings { get; }
        NormalizationConfiguration BpSelectionNormalization { get; }
        IStrengthDamageCalculator StrengthDamageCalculator { get; }
        StatInterpreterSet StatInterpreters { get; }
    }
}
