/*
 * Keeps a cached hesitation flag for one formation and a suppression flag, recomputing both
 * whenever the DeterminationComparer reports a change on either side. Listeners get separate
 * argument-less events for each flag, raised only when that flag flips.
 */
namespace Vellezo.Cent.Combat.Formation.Battalions.Stats
{
    using System;

    public class HesitationTracker
    {
        private DeterminationComparer determinationComparer;
        private HesitationCalculator calculator;

        private bool isHesitation;
        private bool isHesitationSuppressed;

        public event EventHandler HesitationChanged;

        public event EventHandler HesitationSuppressedChanged;

        public HesitationTracker(
            DeterminationComparer determinationComparer,
            HesitationCalculator calculator)
        {
            this.determinationComparer = determinationComparer;
            this.calculator = calculator;

            // State is computed before subscribing, while no one can have subscribed yet, so the
            // initial values raise no visible events.
            this.CalculateHesitation();

            determinationComparer.DeterminationChanged += this.DeterminationComparer_DeterminationChanged;
        }

        public bool IsHesitation => this.isHesitation;

        /// <summary>
        /// Suppression reads as false whenever there is no hesitation, whatever the stored flag
        /// holds.
        /// </summary>
        public bool IsHesitationSuppressed => this.isHesitation && this.isHesitationSuppressed;

        private void DeterminationComparer_DeterminationChanged(object sender, EventArgs e)
        {
            this.CalculateHesitation();
        }

        private void CalculateHesitation()
        {
            var determinationDifference = this.determinationComparer.Difference();

            var prev = this.isHesitation;
            this.isHesitation = this.calculator.Hesitation(determinationDifference);
            if (prev != this.isHesitation)
            {
                // This fires before suppression is recalculated, so a handler reading
                // IsHesitationSuppressed here still sees the previous suppression flag combined
                // with the new hesitation.
                this.HesitationChanged?.Invoke(this, null);
            }

            var prevCheck = this.isHesitationSuppressed;
            if (this.isHesitation)
            {
                this.isHesitationSuppressed = this.calculator.SuppressHesitation(determinationDifference);
            }
            else
            {
                // Clearing suppression when hesitation ends keeps the flag from lingering into the
                // next bout of hesitation.
                this.isHesitationSuppressed = false;
            }

            if (prevCheck != this.isHesitationSuppressed)
            {
                this.HesitationSuppressedChanged?.Invoke(this, null);
            }
        }
    }
}
