using JetBrains.Annotations;

namespace Vellezo.Cent.Combat.Formation.Engagement
{
    /// <summary>
    /// One state of the engagement state machine.
    /// </summary>
    public interface IEngagementState
    {
        void Enter(Engagement engagement);
        void RecalculateProspect(Engagement engagement); //Used to recalculate the engagement prospect after external changes such as a clash
        /// <summary>
        /// Returns the next state, or this same state to stay.
        /// </summary>
        [UsedImplicitly] IEngagementState Continue(Engagement engagement);
    }
}
