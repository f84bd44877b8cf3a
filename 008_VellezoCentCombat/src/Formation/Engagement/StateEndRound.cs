/*
 * Finishes the round on entry. The next round is started on Continue rather than on entry, and the
 * boolean that StartRound returns decides between StateDisengageWaiting and another
 * StateMomentumWaiting.
 */
namespace Vellezo.Cent.Combat.Formation.Engagement
{
    public class StateEndRound : IEngagementState
    {
        public void Enter(Engagement engagement)
        {
            engagement.FinishRound();
        }

        public void RecalculateProspect(Engagement engagement) {}

        public IEngagementState Continue(Engagement engagement)
        {
            bool nextRoundExists = engagement.StartRound();
            if(nextRoundExists)
            {
                return new StateDisengageWaiting();
            }

            return new StateMomentumWaiting();
        }
    }
}
