/*
 * Result data for a prepare-attack action, shared by the successful and failed prepare appliers.
 */
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.Actions.Outcome.Data
{
    public class PrepareAttackResult
    {
        private readonly IFighter performer;

        private readonly int actionsSpent;

        private readonly int fatigueCost;

        /// <summary>
        /// This is the only mutable value. It stays 0 unless set after construction, and in that
        /// case the applier's expectation change is zero.
        /// </summary>
        private int expectationsSatisfaction = 0;

        public PrepareAttackResult(IFighter performer,
            int actionsSpent,
            int fatigueCost)
        {
            this.performer = performer;
            this.actionsSpent = actionsSpent;
            this.fatigueCost = fatigueCost;
        }

        public IFighter Performer => this.performer;

        public int ActionsSpent => this.actionsSpent;

        public int FatigueCost => this.fatigueCost;

        public int ExpectationsSatisfaction { get => expectationsSatisfaction; set => expectationsSatisfaction = value; }
    }
}
