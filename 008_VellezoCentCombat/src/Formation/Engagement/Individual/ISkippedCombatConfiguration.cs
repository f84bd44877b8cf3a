/*
 * Settings for submitting a skipped combat: four floats that bound and scale a damage percentage,
 * a ground multiplier, and two nested performance configuration objects. UsedImplicitly marks each
 * member so the analyzer does not flag it as unused.
 */
using Vellezo.Cent.Combat.Performance;
using Vellezo.Cent.Combat.Performance.PostCombat;
using JetBrains.Annotations;

namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    public interface ISkippedCombatConfiguration
    {
        //Skipped combat submission settings ////
        [UsedImplicitly] float DamagePercentageMin { get; }
        [UsedImplicitly] float DamagePercentageMax { get; }
        [UsedImplicitly] float DamagePercentageLimit { get; }
        [UsedImplicitly] float DamagePercentagePerPoint { get; }
        [UsedImplicitly] float GroundMultiplier { get; }
        [UsedImplicitly] IPerformanceConfiguration PerformanceSettings { get; }
        [UsedImplicitly] IPerformanceResultConfiguration PerformanceResultSettings { get; }
    }
}
