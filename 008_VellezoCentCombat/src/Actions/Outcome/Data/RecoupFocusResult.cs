/*
 * Result data for Recoup Focus. It holds the performer, the actions spent and the fatigue cost.
 */
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.Actions.Outcome.Data
{
    public class RecoupFocusResult
    {
        private readonly IFighter performer;

        private readonly int actionsSpent;

        private readonly int fatigueCost;

        public RecoupFocusResult(IFighter performer,
            int actionsSpent,
            int fatigueCost)
        {
            this.performer = performer;
            this.actionsSpent = actionsSpent;
            this.fatigueCost = fatigueCost;
        }

        public IFighter Performer => this.performer;

        public int ActionsSpent => this.actionsSpent;

        /// <summary>
        /// The Recoup Focus applier charges this value after computing the cooldown milestone.
        /// </summary>
        public int FatigueCost => this.fatigueCost;
    }
}
