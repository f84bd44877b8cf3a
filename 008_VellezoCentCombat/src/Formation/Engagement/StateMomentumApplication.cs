/*
 * Applies a momentum result on entry and then picks the next step. A clash with nonzero player
 * superiority leads to the advantage phase. Otherwise the flow ends the round after the last turn
 * or starts another momentum turn. EarlyEndBattleChecker may replace whichever state is chosen.
 */
using Vellezo.Cent.Combat.Formation.Clash;

namespace Vellezo.Cent.Combat.Formation.Engagement
{

    public class StateMomentumApplication : IEngagementState
    {
        private readonly ResultMomentum result;

        public StateMomentumApplication(ResultMomentum result)
        {
            this.result = result;
        }

        public void Enter(Engagement engagement)
        {
            engagement.ApplyMomentum(result);
        }

        public void RecalculateProspect(Engagement engagement) {}
        
        public IEngagementState Continue(Engagement engagement)
        {
            IEngagementState nextState;
            if(IsAdvantageAllowed(engagement))
            {
                nextState = new StateAdvantageWaiting(result.EndOfTurnConsequences);
            }
            else if(engagement.IsLastTurnInRound())
            {
                nextState = new StateEndRound();
            }
            else
            {
                nextState = new StateMomentumWaiting();
            }

            EarlyEndBattleChecker endChecker = new EarlyEndBattleChecker(engagement);
            return endChecker.GetNextState(nextState);
        }
        
        /// <summary>
        /// Superiority of either sign passes, because only zero is excluded. A result that is not a
        /// clash never leads to the advantage phase, whatever the superiority.
        /// </summary>
        private bool IsAdvantageAllowed(Engagement engagement)
        {
            // As a rule, no need to evaluate for an advantage that will never occur.
            return result.IsClash && engagement.PlayerMomentumSuperiority != 0;
        }
    }
}
