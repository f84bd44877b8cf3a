/*
 * Compares one side's Determination with its opponent's and turns the signed difference, own minus
 * opponent, into penalties read from the configuration. It subscribes to both Determination
 * objects and re-raises any change as its own argument-less DeterminationChanged, which
 * HesitationTracker listens to. Every query recomputes the difference at call time, so results
 * reflect the current values.
 */
namespace Vellezo.Cent.Combat.Formation.Battalions.Stats
{
    using System;

    public class DeterminationComparer
    {
        private IDeterminationConfiguration settings;
        private Determination ownDetermination;
        private Determination opponentDetermination;

        public event EventHandler DeterminationChanged;

        public DeterminationComparer(
            IDeterminationConfiguration settings,
            Determination ownDetermination,
            Determination opponentDetermination)
        {
            this.settings = settings;

            this.ownDetermination = ownDetermination;
            this.opponentDetermination = opponentDetermination;

            // Either side changing forwards the same event, so listeners cannot tell which side
            // moved.
            this.ownDetermination.DeterminationChanged += this.Determination_DeterminationChanged;
            this.opponentDetermination.DeterminationChanged += this.Determination_DeterminationChanged;
        }

        public int Difference()
        {
            return this.ownDetermination.CurrentDetermination - this.opponentDetermination.CurrentDetermination;
        }

        public int InferiorAdvantagePenalty()
        {
            // A tie counts as not inferior; only a strictly negative difference yields the
            // penalty.
            if (this.Difference() >= 0)
            {
                return 0;
            }

            return this.settings.InferiorAdvantagePenalty;
        }

        public int InferiorInitiativePenalty()
        {
            if (this.Difference() >= 0)
            {
                return 0;
            }

            return this.settings.InferiorInitiativePenalty;
        }

        public int DamageIncrement()
        {
            return this.CalculateDifferencePenalty(
                this.settings.BadDifferenceDamageIncrement,
                this.settings.VeryBadDifferenceDamageIncrement);
        }

        public int MomentumPenalty()
        {
            return this.CalculateDifferencePenalty(
                this.settings.BadDifferenceMomentumPenalty,
                this.settings.VeryBadDifferenceMomentumPenalty);
        }

        public int NoDeterminationMomentumPenalty()
        {
            // Applies only when own Determination is exactly zero, the floor that the
            // Determination setter clamps to.
            if (this.ownDetermination.CurrentDetermination != 0)
            {
                return 0;
            }

            return this.settings.NoDeterminationMomentumPenalty;
        }

        /// <summary>
        /// Same threshold shape as CalculateDifferencePenalty but with impetus-loss amounts: with
        /// BadDifference -5 and VeryBadDifference -10, a difference of -12 adds both losses, -7
        /// only the bad one, -3 none.
        /// </summary>
        public int MoraleLoss()
        {
            var difference = this.Difference();

            var penalty = 0;
            if (difference <= this.settings.BadDifference)
            {
                penalty += this.settings.BadDifferenceImpetusLoss;

                if (difference <= this.settings.VeryBadDifference)
                {
                    penalty += this.settings.VeryBadDifferenceImpetusLoss;
                }
            }

            return penalty;
        }

        private void Determination_DeterminationChanged(object sender, int e)
        {
            this.DeterminationChanged?.Invoke(this, null);
        }

        /// <summary>
        /// The very-bad amount is stacked on the bad one and only checked once the bad threshold is
        /// met, so it is reached only when VeryBadDifference is at or below BadDifference.
        /// </summary>
        private int CalculateDifferencePenalty(int badPenalty, int veryBadPenalty)
        {
            var difference = this.Difference();

            var penalty = 0;
            if (difference <= this.settings.BadDifference)
            {
                penalty = badPenalty;

                if (difference <= this.settings.VeryBadDifference)
                {
                    penalty += veryBadPenalty;
                }
            }

            return penalty;
        }
    }
}
