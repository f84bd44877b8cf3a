namespace Vellezo.Cent.Combat.Formation.Engagement
{
    using System;
    using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
    using Vellezo.Cent.Common.General;
    using UnityEngine;

    /// <summary>
    /// Tracker for craven values.
    /// </summary>
    public class CravenTracker
    {
        private IFormationLeader leader;
        private CommitmentTracker commitmentStatus;

        private ICravenConfiguration settings;

        /// <summary>
        /// Number from the craven system whose potential is a presage of disengagement.
        /// </summary>
        private int currentCraven;

        /// <summary>
        /// Initializes a new instance of the <see cref="CravenTracker"/> class.
        /// </summary>
        /// <param name="leader">Reference for the leader in the Battalion.</param>
        /// <param name="commitmentStatus">Tracker for the character's commitment.</param>
        /// <param name="settings">Configurable settings.</param>
        public CravenTracker(IFormationLeader leader, CommitmentTracker commitmentStatus, ICravenConfiguration settings)
        {
            this.leader = leader;

            this.commitmentStatus = commitmentStatus;
            this.settings = settings;
            this.currentCraven = 0;
        }

        public event EventHandler<ValueChangeEventArgs<int>> CravenChanged;

        public int CurrentCraven
        {
            get { return this.currentCraven; }
            set
            {
                int oldCravenValue = this.currentCraven;
                // Clamped to the configured range, so repeated increments stop at the maximum.
                this.currentCraven = Mathf.Clamp(value, this.settings.ValueRange.Min, this.settings.ValueRange.Max);
                // The event fires only when the clamped value really changes; a change absorbed
                // entirely by the clamp raises nothing.
                if (oldCravenValue != this.currentCraven)
                {
                    // Carries requested delta, applied delta and new value: at 90 with max 100,
                    // adding 20 gives 20, 10 and 100.
                    this.CravenChanged?.Invoke(this, new ValueChangeEventArgs<int>(value - oldCravenValue, this.currentCraven - oldCravenValue, this.currentCraven));
                }
            }
        }

        /// <summary>
        /// Updates the craven value in reaction to a commitment change.
        /// </summary>
        public void UpdateCraven()
        {
            var modifier = this.leader.IsFirstLine ? this.settings.FrontMultiplier : this.settings.BackMultiplier;
            // Commitment level times the line multiplier; level 3 with a back multiplier of 2 adds
            // 6.
            int newCravenModification = this.commitmentStatus.Commitment.Level * modifier;
            // Goes through the property so clamping and the change event apply.
            this.CurrentCraven += newCravenModification;
        }

        /// <summary>
        /// Checks whether at the back there is enough Craven already to trigger a penalty at the front with maximum Commitment.
        /// </summary>
        /// <returns>True if another crossing from the back to the front would trigger a new penalty.</returns>
        /// <remarks>
        /// This may be a bit unfair as it's nearly impossible to trigger disengagements because of crossing to the first line
        /// The AI would just have to ensure it disengages before this value is close.
        /// But it's not impossible, and as such this is informative to the player.
        /// </remarks>
        public bool IsLookAheadPenalty()
        {
            // Assumes the current commitment level is kept; at level 3 with a back multiplier of 2
            // the look-ahead adds 12.
            int assumptionCraven = this.commitmentStatus.Commitment.Level * this.settings.BackMultiplier;
            assumptionCraven *= 2; // the criteria would be that you come from the back if you cross back again it is calculated like a change from backline to frontline
            // Any tier at all counts, so this says true even when the value already sits in the
            // same tier now.
            return this.settings.GetTier(this.currentCraven + assumptionCraven) != null;
        }

        /// <summary>
        /// Gets a penalty at the current craven value.
        /// </summary>
        /// <returns>Penalties for the current craven value and maximum commitment value at the point consideration.</returns>
        public CravenPenalty CheckPenalty()
        {
            // Below the lowest threshold there is no tier, and a zero penalty stands in so callers
            // need no null check.
            var tier = this.settings.GetTier(this.currentCraven);
            if (tier == null)
            {
                return new CravenPenalty(0, 0, 0, 0);
            }

            return tier.Penalty;
        }
    }
}
