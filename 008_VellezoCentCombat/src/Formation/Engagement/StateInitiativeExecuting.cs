/*
 * Pause after initiative has been performed. Continue starts the first round, ignoring
 * StartRound's result, and then begins the first momentum turn.
 */
namespace Vellezo.Cent.Combat.Formation.Engagement
{
    public class StateInitiativeExecuting : IEngagementState
    {
        public void Enter(Engagement engagement) {}
        
        public void RecalculateProspect(Engagement engagement) {}

        public IEngagementState Continue(Engagement engagement)
        {
            engagement.StartRound();
            return new StateMomentumWaiting();
        }
    }
}
