/*
 * Result data for a successful recover. It stores the two stance components, the fatigue cost and
 * whether the performer was ready.
 */
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Common.Rng;
using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Outcome.Data
{
    public class RecoverSuccessful
    {
        private readonly IFighter performer;

        private readonly int stanceByCoordination;

        private readonly int stanceFatigueModifier;

        private readonly int fatigueCost;

        private readonly bool wasReady;

        public RecoverSuccessful(IFighter performer,
            int stanceByCoordination, int stanceFatigueModifier,
            int fatigueCost, bool wasReady)
        {
            this.performer = performer;
            this.stanceByCoordination = stanceByCoordination;
            this.stanceFatigueModifier = stanceFatigueModifier;
            this.fatigueCost = fatigueCost;
            this.wasReady = wasReady;
        }

        public IFighter Performer => this.performer;

        /// <summary>
        /// The recovered stance is the sum of the two components, floored at 0. For example, 5 and
        /// -2 give 3, while 5 and -8 give 0 instead of -3.
        /// </summary>
        public int StanceRecovered => Mathf.Max(0, this.stanceByCoordination + this.stanceFatigueModifier);

        /// <summary>
        /// The raw components stay available even when the total is clamped.
        /// </summary>
        public int StanceByCoordination => this.stanceByCoordination;

        public int StanceFatigueModifier => this.stanceFatigueModifier;

        public int FatigueCost => this.fatigueCost;

        public bool WasReady => this.wasReady;
    }
}
