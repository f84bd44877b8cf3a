/*
 * Bundles the foraging settings into one object: plain integers for the supply goals, the turn
 * count, the ambush cooldown and the end penalties and bonuses, and nested objects for the three
 * selectable option groups, for the disposition-conflict, collective-check, individual-find and
 * discontent settings, and for the morale and fatigue decipherers taken from the characters
 * library.
 */
using Vellezo.Cent.Characters.NonAbilities;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging
{
    /// <summary>
    /// Settings of every foraging mission: goals, duration, selectable options and end bonuses.
    /// </summary>
    public interface IForagingConfiguration
    {
        int TargetSufficient { get; }
        int TargetMax { get; }
        int Turns { get; }
        int AmbushCooldownDuration { get; }
        IDistanceConfigurationGroup Distances { get; }
        IRiskConfigurationGroup Risks { get; }
        IDispositionConfigurationGroup Dispositions { get; }
        IDispositionConflictConfiguration DispositionConflictSettings { get; }
        ICollectiveCheckConfiguration CollectiveCheckSettings { get; }
        IIndividualFindConfiguration IndividualFindSettings { get; }
        IDiscontentConfiguration DiscontentSettings { get; }
        MoraleDecipherer MoraleDecipherer { get; }
        FatigueDecipherer FatigueDecipherer { get; }
        int InsufficientPenalty { get; }
        int InsufficientPenaltyMax { get; }
        int SufficientBonus { get; }
        int AbundantBonusMax { get; }
    }
}
