/*
 * Final step of an advantage exchange. Entering applies the stored advantage result to the
 * Engagement. Continuing ends the round after the last turn and starts another momentum turn
 * otherwise.
 */
using Vellezo.Cent.Combat.Formation.Clash;

namespace Vellezo.Cent.Combat.Formation.Engagement
{
    public class StateAdvantageApplication : IEngagementState
    {
        private readonly ResultAdvantage result;

        public StateAdvantageApplication(ResultAdvantage result)
        {
            this.result = result;
        }

        public void Enter(Engagement engagement)
        {
            engagement.ApplyAdvantage(result);
        }
        
        public void RecalculateProspect(Engagement engagement) {}

        public IEngagementState Continue(Engagement engagement)
        {
            IEngagementState nextState;
            if(engagement.IsLastTurnInRound())
            {
                nextState = new StateEndRound();
            }
            else
            {
                nextState = new StateMomentumWaiting();
            }

            // The checker receives the planned state and returns the state the flow actually
            // enters, which may replace the planned one.
            EarlyEndBattleChecker endChecker = new EarlyEndBattleChecker(engagement);
            return endChecker.GetNextState(nextState);
        }
    }
}
