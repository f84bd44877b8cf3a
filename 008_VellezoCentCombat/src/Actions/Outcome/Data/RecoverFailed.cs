/*
 * Result data for a failed recover attempt. It holds the performer, the roll and the fatigue cost.
 */
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Actions.Outcome.Data
{
    public class RecoverFailed
    {
        private readonly IFighter performer;

        private readonly RollResult rollData;

        private readonly int fatigueCost;

        public RecoverFailed(IFighter performer,
            RollResult rollData,
            int fatigueCost)
        {
            this.performer = performer;
            this.rollData = rollData;
            this.fatigueCost = fatigueCost;
        }

        public IFighter Performer => this.performer;

        /// <summary>
        /// The roll is kept with the result, but the failed-recover applier does not read it.
        /// </summary>
        public RollResult RollData => this.rollData;

        public int FatigueCost => this.fatigueCost;
    }
}
