/*
 * Outcome of a defensive focus: who performed it, how many actions it spent and the
 * FatigueCostIfAttacked figure, all fixed at construction. It is not an AttackBasicResult and has
 * no target or roll.
 */
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.Actions.Outcome.Data
{
    public class DefensiveFocusResult
    {
        private readonly IFighter performer;
        private readonly int actionsSpent;
        private readonly int fatigueCostIfAttacked;
        /// <summary>
        /// This is the only mutable field. It starts at 0 and changes only through the setter.
        /// </summary>
        private int expectationsSatisfaction;

        public DefensiveFocusResult(IFighter performer, int actionsSpent, int fatigueCostIfAttacked)
        {
            this.performer = performer;
            this.actionsSpent = actionsSpent;
            this.fatigueCostIfAttacked = fatigueCostIfAttacked;

            expectationsSatisfaction = 0;
        }

        public IFighter Performer
        {
            get { return performer; }
        }

        public int ActionsSpent
        {
            get { return actionsSpent; }
        }

        public int FatigueCostIfAttacked
        {
            get { return fatigueCostIfAttacked; }
        }

        public int ExpectationsSatisfaction
        {
            get { return expectationsSatisfaction; }
            set { expectationsSatisfaction = value; }
        }
    }
}
