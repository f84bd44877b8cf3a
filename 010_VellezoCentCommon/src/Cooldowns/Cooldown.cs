using System;

namespace Vellezo.Cent.Common.Cooldowns
{
    /// <summary>
    /// Simple representation of a countdown.
    /// </summary>
    public class Cooldown : ICooldown
    {
        private readonly int defaultDuration;
        /// <summary>
        /// Starts at zero, so a new cooldown is not active until Start is called.
        /// </summary>
        private int cooldownRemaining;

        public event EventHandler CooldownFinished;

        public Cooldown(int duration)
        {
            this.defaultDuration = duration;
            this.cooldownRemaining = 0;
        }

        public bool IsCooldown => cooldownRemaining > 0;
        public int Remaining => cooldownRemaining;
        /// <summary>
        /// Starts the cooldown procedure.
        /// </summary>
        public void Start()
        {
            this.cooldownRemaining = defaultDuration;
        }
        /// <summary>
        /// Starts the cooldown procedure.
        /// </summary>
        /// <param name="alterationToDuration">How much sooner (if negative) or later (if positive) will the cooldown end in comparison to usual.</param>
        public void Start(int alterationToDuration)
        {
            // An alteration of -defaultDuration or less gives a non-positive remainder: IsCooldown
            // stays false and CooldownFinished never fires. Example: duration 5 with alteration -2
            // finishes after 3 ticks.
            this.cooldownRemaining = defaultDuration + alterationToDuration;
        }
        /// <summary>
        /// Simulation of a single abstract time unit. During cooldown it will decrease remaining duration by 1. Should not do anything outside of cooldown.
        /// </summary>
        public void Tick()
        {
            if (IsCooldown)
            {
                cooldownRemaining--;
                // Fires only on the tick that reaches zero from a positive value.
                if (!IsCooldown)
                {
                    CooldownFinished?.Invoke(this, null);
                }
            }
        }
        /// <summary>
        /// Resets the cooldown.
        /// </summary>
        public void Reset()
        {
            Reset(0);
        }
        /// <summary>
        /// Resets the cooldown.
        /// </summary>
        /// <param name="remaining">Optional time to set the cooldown to.</param>
        public void Reset(int remaining)
        {
            // Never raises CooldownFinished, even when it ends an active cooldown. A negative
            // value counts as not in cooldown.
            cooldownRemaining = remaining;
        }
    }
}
