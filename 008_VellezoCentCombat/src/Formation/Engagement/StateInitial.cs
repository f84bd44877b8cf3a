/*
 * Starting state with no entry work. Its Continue runs the approach phase first when either
 * formation is allowed to throw, and goes straight to initiative waiting otherwise.
 */
using Vellezo.Cent.Combat.Formation.Throws;

namespace Vellezo.Cent.Combat.Formation.Engagement
{
    public class StateInitial : IEngagementState
    {
        public void Enter(Engagement engagement) {}
        
        public void RecalculateProspect(Engagement engagement) {}

        public IEngagementState Continue(Engagement engagement)
        {
            bool hasArchersSkirmish = ThrowsPermissionChecker.CanEitherThrow(engagement.PlayerFormation, engagement.EnemyFormation);
            if(hasArchersSkirmish)
            {
                return new StateApproachWaiting();
            }
            else
            {
                return new StateInitiativeWaiting();
            }
        }
    }

}
