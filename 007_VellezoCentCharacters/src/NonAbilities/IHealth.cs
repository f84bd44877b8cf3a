using Vellezo.Cent.Characters.NonAbilities.Info;
using System;

namespace Vellezo.Cent.Characters.NonAbilities
{
    /// <summary>
    /// Health pool of one character; the doc comments define alive as above 0 and wounded as below
    /// the maximum.
    /// </summary>
    public interface IHealth
    {
        int CurrentHealth { get; }
        int MaxHealth { get; }

        /// <summary>
        /// True if <see cref="CurrentHealth"/> is more than 0.
        /// </summary>
        bool IsAlive { get; }

        /// <summary>
        /// True if <see cref="CurrentHealth"/> is less than <see cref="MaxHealth"/>.
        /// </summary>
        bool IsWounded { get; }

        /// <summary>
        /// Carries an int payload; what that number holds is set by the implementation, not by this
        /// interface.
        /// </summary>
        event EventHandler<int> HealthChanged;

        event EventHandler<int> HealthLost;

        /// <summary>
        /// Raised with the cause of the health loss, so listeners can report what brought the
        /// character down.
        /// </summary>
        event EventHandler<IHealthLossCause> Ko;

        void FullyHeal();

        /// <summary>
        /// Set <see cref="CurrentHealth"/> to 0.
        /// </summary>
        void Kill(IHealthLossCause cause);

        /// <summary>
        /// Reduce <see cref="CurrentHealth"/> by a value, if the health is above 0.
        /// </summary>
        void LoseHealth(int qty, IHealthLossCause cause);

        /// <summary>
        /// Call <see cref="LoseHealth(int,IHealthLossCause)"/>, but with <see cref="CurrentHealth"/>-1 as the maximum amount that can be lost.
        /// In other words, this will deducts health code, but never kill.
        /// </summary>
        void NonFatalDamage(int damage);

        /// <summary>
        /// Apply healing scaled by a recovery coefficient.
        /// </summary>
        void RecoverHealth(float recoveryCoefficient);

        /// <summary>
        /// Constitution feeds health, so a change of the attribute is pushed here rather than read
        /// on demand.
        /// </summary>
        void ConstitutionChange(int newConstitution);
    }
}
