/*
 * Prepares the advantage clash on entry, and again on every prospect recalculation, so commitment
 * or special-order changes made while waiting are reflected. Continue then performs the advantage,
 * using the end-of-turn consequences carried over from the momentum result, and passes the outcome
 * on.
 */
using Vellezo.Cent.Combat.Formation.Clash;

namespace Vellezo.Cent.Combat.Formation.Engagement
{
    public class StateAdvantageWaiting : IEngagementState
    {
        private readonly EndOfTurnConsequenceSet endOfTurnConsequences;
        public StateAdvantageWaiting(EndOfTurnConsequenceSet endOfTurnConsequences)
        {
            this.endOfTurnConsequences = endOfTurnConsequences;
        }

        public void Enter(Engagement engagement)
        {
            RecalculateProspect(engagement);
        }
        
        public void RecalculateProspect(Engagement engagement)
        {
            engagement.PrepareAdvantageClash();
        }

        public IEngagementState Continue(Engagement engagement)
        {
            ResultAdvantage result = engagement.PerformAdvantage(endOfTurnConsequences);
            return new StateAdvantageExecuting(result);
        }
    }
}
