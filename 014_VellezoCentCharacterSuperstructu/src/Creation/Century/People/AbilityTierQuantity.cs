/*
 * Tracks how many more times an ability tier can be picked during character creation. The pool
 * starts full at MaxAvailableUses. Taking the first use from a full pool starts a cooldown
 * measured in created characters, which CountCharacterCreated advances. When the cooldown
 * finishes, Replenish moves reserve into the pool. RestoreUse gives back a use and resets the
 * cooldown once the pool is full again. The second constructor rebuilds this state from the
 * consumed counts saved in an AbilityTierQuantityRecord.
 */
using Vellezo.Cent.Common.Cooldowns;
using System;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    public class AbilityTierQuantity
    {
        private int remainingUses;
        private int remainingReserve;
        private ICooldown replenishCooldown;
        private IAbilityTierQuantityConfiguration settings;

        public AbilityTierQuantity(IAbilityTierQuantityConfiguration settings)
        {
            remainingUses = settings.MaxAvailableUses;
            remainingReserve = settings.ReserveSize;
            this.settings = settings;
            replenishCooldown = new Cooldown(this.settings.CooldownDuration);
            replenishCooldown.CooldownFinished += ReplenishCooldown_CooldownFinished;
        }

        public AbilityTierQuantity(int consumedUses, int consumedReserve, int remainingCooldown, IAbilityTierQuantityConfiguration settings)
        {
            // Subtracts from the current settings, floored at 0. For example, a saved consumption
            // of 5 against a max of 3 leaves 0 uses rather than a negative count.
            remainingUses = Mathf.Max(settings.MaxAvailableUses - consumedUses, 0);
            remainingReserve = Mathf.Max(settings.ReserveSize - consumedReserve, 0);
            this.settings = settings;
            replenishCooldown = new Cooldown(this.settings.CooldownDuration);
            // Passes the saved remaining count to the new cooldown before the finish handler is
            // attached.
            replenishCooldown.Reset(remainingCooldown);
            replenishCooldown.CooldownFinished += ReplenishCooldown_CooldownFinished;
        }

        public int RemainingUses => remainingUses;

        public int RemainingReserve => remainingReserve;

        public int RemainingCooldown => replenishCooldown.Remaining;

        public bool IsReplenishCooldown => replenishCooldown.IsCooldown;

        public int MaxAvailableUses => settings.MaxAvailableUses;

        public int ReserveSize => settings.ReserveSize;

        public bool ConsumeUse()
        {
            if (remainingUses > 0)
            {
                // Starts the cooldown only when a use is taken from a full pool and no cooldown is
                // running. With max 3, the first consume starts it and leaves 2; the next two
                // consumes do not restart it.
                if (!replenishCooldown.IsCooldown && remainingUses == settings.MaxAvailableUses)
                {
                    replenishCooldown.Start();
                }
                remainingUses--;
                return true;
            }
            
            // When no uses are left, the pool is unchanged and callers get false.
            return false;
        }

        public void RestoreUse()
        {
            if (remainingUses < settings.MaxAvailableUses)
            {
                remainingUses++;
            }
            else
            {
                Debug.LogWarning("Available selections of this Ability cannot be restored because they are already maxed out");
            }

            // Also runs when the pool was already full. Resetting here pairs with ConsumeUse's
            // rule of starting the cooldown only from a full pool.
            if (remainingUses == settings.MaxAvailableUses)
            {
                replenishCooldown.Reset();
            }
        }

        /// <summary>
        /// Call once per created character; when this tick finishes the cooldown, CooldownFinished
        /// fires and Replenish runs.
        /// </summary>
        public void CountCharacterCreated()
        {
            replenishCooldown.Tick();
        }

        private void ReplenishCooldown_CooldownFinished(object sender, EventArgs e)
        {
            Replenish();
        }

        private void Replenish()
        {
            // Moves reserve into uses one at a time until the pool is full or the reserve is
            // empty. For example, max 4, uses 1 and reserve 2 end as uses 3 and reserve 0.
            while (remainingUses < MaxAvailableUses)
            {
                if (remainingReserve == 0) break;
                remainingUses++;
                remainingReserve--;
            }
        }
    }    
}
