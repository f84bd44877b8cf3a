/*
 * Tracks a signed Imbalance clamped to plus or minus the configured Limit and derives penalties
 * from how far it lies beyond NormalBoundary on either side. Positive excess alone raises fatigue
 * cost, negative excess alone costs Determination, and the clash penalty and cohesion loss apply
 * on both sides.
 */
namespace Vellezo.Cent.Combat.Formation.Battalions.Stats
{
    using System;
    using UnityEngine;

    public class Imbalance
    {
        private int currentImbalance;
        private IImbalanceConfiguration settings;

        public event EventHandler<int> ImbalanceChanged;

        public Imbalance(IImbalanceConfiguration settings)
        {
            this.settings = settings;
            // Reset writes the field directly, so construction and later resets raise no
            // ImbalanceChanged event.
            this.ResetImbalance();
        }

        public int CurrentImbalance
        {
            get
            {
                return this.currentImbalance;
            }

            set
            {
                // The variation uses the unclamped value: with Limit 5 and current 4, setting 9
                // stores 5 but reports 5 rather than 1.
                var variation = value - this.currentImbalance;

                this.currentImbalance = Mathf.Clamp(value, -this.settings.Limit, this.settings.Limit);
                this.ImbalanceChanged?.Invoke(this, variation);
            }
        }

        public bool IsAtLimit => Mathf.Abs(this.CurrentImbalance) == this.settings.Limit;

        /// <summary>
        /// The result keeps the sign of the side exceeded: with NormalBoundary 3, imbalance 5 gives
        /// 2 and -5 gives -2; anything from -3 to 3 gives 0.
        /// </summary>
        public int AmountOutOfBounds()
        {
            if (this.CurrentImbalance > this.settings.NormalBoundary)
            {
                return this.CurrentImbalance - this.settings.NormalBoundary;
            }

            if (this.CurrentImbalance < -this.settings.NormalBoundary)
            {
                return this.settings.NormalBoundary + this.CurrentImbalance;
            }

            return 0;
        }

        public int ClashPenalty()
        {
            return this.settings.ClashPenalty * Mathf.Abs(this.AmountOutOfBounds());
        }

        public int FatigueCostIncrement()
        {
            if (this.currentImbalance > this.settings.NormalBoundary)
            {
                return this.settings.FatigueIncrement * this.AmountOutOfBounds();
            }

            return 0;
        }

        public int TurnCohesionLoss()
        {
            return this.settings.DamageSuffered * Mathf.Abs(this.AmountOutOfBounds());
        }

        public int DeterminationLoss()
        {
            // Abs turns the negative excess into a positive count: boundary 3, imbalance -5 and
            // loss per point 2 give 4.
            if (this.currentImbalance < -this.settings.NormalBoundary)
            {
                return this.settings.DeterminationLoss * Mathf.Abs(this.AmountOutOfBounds());
            }

            return 0;
        }

        public void ResetImbalance()
        {
            this.currentImbalance = 0;
        }
    }
}
