/*
 * Tracks a character's hit points, with a maximum equal to Constitution times
 * ConstantsHealth.CONSTITUTION_MULTIPLIER. Every change to current health goes through the
 * CurrentHealth setter, which caps the value at MaxHealth and raises HealthChanged. Damage paths
 * also raise HealthLost, and the lethal path raises Ko. HealthConstitutionMonitor keeps the
 * maximum in step with a levelable Constitution by forwarding each level change to
 * ConstitutionChange.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.NonAbilities.Constants;
using Vellezo.Cent.Characters.NonAbilities.Info;
using Vellezo.Cent.Common.Utils;
using System;
using UnityEngine;

namespace Vellezo.Cent.Characters.NonAbilities
{
    public class Health : IHealth
    {
        public event EventHandler<int> HealthChanged;
        public event EventHandler<int> HealthLost;
        public event EventHandler<IHealthLossCause> Ko;

        /// <summary>
        /// The lower bound used only by IsAlive; the setter does not clamp to it, so current health
        /// can go below zero.
        /// </summary>
        readonly int MinHealth = 0;

        int currentHealth;
        int maxHealth;

        /// <summary>
        /// Init writes the fields directly, so building a Health raises no events.
        /// </summary>
        public Health(IAttributeSet attributes)
        {
            Init(attributes.Constitution);
        }

        /// <summary>
        /// Starts from full health, then overwrites the field with the saved value capped at the
        /// new maximum; this also raises no event.
        /// </summary>
        public Health(IAttributeSet attributes, int currentHealth) : this(attributes)
        {
            this.currentHealth = Mathf.Min(currentHealth, MaxHealth);
        }

        /// <summary>
        /// The delta is computed before capping, so HealthChanged reports the requested change
        /// rather than the applied one. For example, at 45/50, setting 60 stores 50 but reports
        /// +15.
        /// </summary>
        public int CurrentHealth { get => currentHealth; private set { int healthChanged = value - currentHealth; currentHealth = Mathf.Min(value, MaxHealth); HealthChanged?.Invoke(this, healthChanged); } }
        public int MaxHealth { get => maxHealth; }
        public bool IsAlive { get => CurrentHealth > MinHealth; }
        public bool IsWounded { get => CurrentHealth < maxHealth; }

        public void FullyHeal()
        {
            CurrentHealth = maxHealth;
        }

        /// <summary>
        /// HealthLost fires after HealthChanged, with the full qty, even when health drops below
        /// zero. Ko follows only when the result is 0 or less.
        /// </summary>
        public void LoseHealth(int qty, IHealthLossCause cause)
        {
            CurrentHealth -= qty;
            HealthLost?.Invoke(this, qty);

            if (!IsAlive)
            {
                Ko?.Invoke(this, cause);
            }
        }

        /// <summary>
        /// Damage that can never drop the character below 1 health, and that never raises Ko.
        /// </summary>
        public void NonFatalDamage(int damage)
        {
            // Caps the damage so exactly 1 point remains. For example, at 10 health, 15 damage
            // becomes 9 and leaves 1.
            if (damage >= CurrentHealth)
            {
                damage = CurrentHealth - 1;
            }

            CurrentHealth -= damage;
            HealthLost?.Invoke(this, damage);
        }

        /// <summary>
        /// Restores a fraction of MaxHealth. The product is converted to int by
        /// MathHelper.AccurateFloor, and the setter caps the result at MaxHealth. For example, max
        /// 80 with coefficient 0.25 adds 20.
        /// </summary>
        public void RecoverHealth(float recoveryCoefficient)
        {
            CurrentHealth += MathHelper.AccurateFloor(MaxHealth * recoveryCoefficient);
        }

        /// <summary>
        /// Losing exactly the current amount leaves health at 0, so IsAlive is false and Ko fires
        /// with the given cause.
        /// </summary>
        public void Kill(IHealthLossCause cause)
        {
            LoseHealth(CurrentHealth, cause);
        }

        /// <summary>
        /// Recomputes the maximum from a new Constitution value. A gain raises current health by
        /// the same amount; a loss only trims current health when it now exceeds the new maximum.
        /// </summary>
        public void ConstitutionChange(int newConstitution)
        {
            var newHealth = newConstitution * ConstantsHealth.CONSTITUTION_MULTIPLIER;
            var healthChange = newHealth - maxHealth;

            // The maximum is stored before any CurrentHealth assignment, so the setter caps
            // against the new value.
            maxHealth = newHealth;
            
            // On a decrease, current health that is still below the new maximum is left as it is.
            if (healthChange < 0)
            {
                if (CurrentHealth > MaxHealth)
                {
                    CurrentHealth = MaxHealth;

                    // This is reached only when the new maximum is 0 or less. Ko is then raised
                    // with a null cause, so handlers must accept a null cause.
                    if (!IsAlive)
                    {
                        Ko?.Invoke(this, null);
                    }
                }
            }
            else if (healthChange > 0)
            {
                // For example, max 50 becoming 60 with current 30 gives current 40, keeping the
                // missing 20 points.
                CurrentHealth += healthChange;
            }
        }

        /// <summary>
        /// Sets both fields directly, without the setter, so construction starts at full health
        /// without events.
        /// </summary>
        void Init(int constitution)
        {
            maxHealth = constitution * ConstantsHealth.CONSTITUTION_MULTIPLIER;
            currentHealth = MaxHealth;
        }
    }

    /// <summary>
    /// Bridges a levelable Constitution attribute to an IHealth object. Both LevelIncreased and
    /// LevelDecreased push the attribute's current level into IHealth.ConstitutionChange.
    /// </summary>
    public class HealthConstitutionMonitor
    {
        IHealth health;
        ILevelableAttribute levelableConstitution;

        /// <summary>
        /// The subscriptions made here are the only link. The monitor must stay alive for as long
        /// as updates are expected.
        /// </summary>
        public HealthConstitutionMonitor(IHealth health, ILevelableAttribute levelableConstitution)
        {
            this.health = health;
            this.levelableConstitution = levelableConstitution;

            levelableConstitution.LevelIncreased += LevelableConstitution_LevelIncreased;
            levelableConstitution.LevelDecreased += LevelableConstitution_LevelDecreased;
        }

        private void LevelableConstitution_LevelDecreased(object sender, EventArgs e)
        {
            ConstitutionChange();
        }

        private void LevelableConstitution_LevelIncreased(object sender, EventArgs e)
        {
            ConstitutionChange();
        }

        /// <summary>
        /// Sends the absolute level, not a delta; Health works out the difference itself.
        /// </summary>
        private void ConstitutionChange()
        {
            health.ConstitutionChange(levelableConstitution.GetLevel());
        }
    }
}
