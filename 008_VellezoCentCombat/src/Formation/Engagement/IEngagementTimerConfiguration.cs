/*
 * Engagement timing: a MinMaxInt duration, an integer DisengagingFromEnd, and a lookup from an
 * EngagementCohort value to its EngagementCohortStatus.
 */
using Vellezo.Cent.Common.General;
using JetBrains.Annotations;

namespace Vellezo.Cent.Combat.Formation.Engagement
{
    public interface IEngagementTimerConfiguration
    {
        [UsedImplicitly] MinMaxInt Duration { get; }
        [UsedImplicitly] int DisengagingFromEnd { get; }
        [UsedImplicitly] EngagementCohortStatus GetEngagementStatus(EngagementCohort status);
    }
}
