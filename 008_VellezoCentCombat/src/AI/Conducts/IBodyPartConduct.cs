/*
 * Exposes float tuning for weighing body parts as targets, plus an armor bypass configuration from
 * the Armor namespace. Implementations supply the numbers, and callers decide how they combine.
 */
using Vellezo.Cent.Combat.Armor;

namespace Vellezo.Cent.Combat.AI.Conducts
{
    public interface IBodyPartConduct
    {
        float AttackModifierMultiplier { get; }
        float AttackModifierMultiplierReducerBySkill { get; }
        float MissingStanceMultiplier { get; }
        float ArmorMultiplier { get; }
        float ArmorMultiplierLowDamageAttitude { get; }
        float AntiArmorMultiplier { get; }
        float NormalizeTo { get; }
        float DiscardThreshold { get; }
        IArmorBypassConfiguration ArmorSettings { get; }
    }
}
