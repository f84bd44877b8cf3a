/*
 * Prepares the approach when entered and does nothing else. The next Continue always moves to
 * StateApproachExecuting.
 */
namespace Vellezo.Cent.Combat.Formation.Engagement
{
    internal class StateApproachWaiting : IEngagementState
    {
        public void Enter(Engagement engagement)
        {
            engagement.OnPrepareApproach();
        }
        
        public void RecalculateProspect(Engagement engagement) {}

        public IEngagementState Continue(Engagement engagement)
        {
            return new StateApproachExecuting();
        }
    }
}
