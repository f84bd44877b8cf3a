/*
 * Pivot order settings: a fatigue cost, formation damage, a front defense divisor, a bravery
 * minimum and the shared base settings. Unlike fury and extra momentum, it has a single fatigue
 * value.
 */
using JetBrains.Annotations;

namespace Vellezo.Cent.Combat.Formation.Engagement.Special
{
    public interface IPivotConfiguration
    {
        [UsedImplicitly] int FatigueCost { get; } //Used after clash instead of formation fatigue
        int FormationDamage { get; }
        int FrontDefenseDivisor { get; }
        [UsedImplicitly] int BraveryMinimum { get; }
        ISpecialOrderConfiguration BaseSettings { get; }
    }
}
