using System;

namespace Vellezo.Cent.Common.Cooldowns
{
    /// <summary>
    /// General representation of a cooldown.
    /// </summary>
    public interface  ICooldown
    {
        /// <summary>
        /// In Cooldown this is raised only from Tick, never by Start or Reset.
        /// </summary>
        event EventHandler CooldownFinished;

        bool IsCooldown { get; }
        /// <summary>
        /// In Cooldown this can be zero or negative after Start(alteration) or Reset(remaining).
        /// Only positive values mean IsCooldown.
        /// </summary>
        int Remaining { get; }

        /// <summary>
        /// Starts the cooldown procedure.
        /// </summary>
        void Start();
        /// <summary>
        /// Starts the cooldown procedure.
        /// </summary>
        /// <param name="alterationToDuration">How much sooner (if negative) or later (if positive) will the cooldown end in comparison to usual.</param>
        void Start(int alterationToDuration);
        /// <summary>
        /// Simulation of a single abstract time unit. During cooldown it will decrease remaining duration by 1. Should not do anything outside of cooldown.
        /// </summary>
        void Tick();
        /// <summary>
        /// Resets the cooldown.
        /// </summary>
        void Reset();
        /// <summary>
        /// Resets the cooldown.
        /// </summary>
        /// <param name="remaining">Optional time to set the cooldown to.</param>
        void Reset(int remaining);
    }
}
