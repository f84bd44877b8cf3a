/*
 * Requests the approach on entry and ignores prospect recalculation. Continue moves to initiative
 * waiting unless EarlyEndBattleChecker returns a different state.
 */
namespace Vellezo.Cent.Combat.Formation.Engagement
{
    public class StateApproachExecuting : IEngagementState
    {
        public void Enter(Engagement engagement)
        {
            engagement.OnRequestApproach();
        }

        public void RecalculateProspect(Engagement engagement) {}

        public IEngagementState Continue(Engagement engagement)
        {
            IEngagementState nextState = new StateInitiativeWaiting();
            
            EarlyEndBattleChecker endChecker = new EarlyEndBattleChecker(engagement);
            return endChecker.GetNextState(nextState);
        }
    }
}
