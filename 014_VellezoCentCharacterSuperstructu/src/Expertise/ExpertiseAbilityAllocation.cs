using System;

namespace Vellezo.Cent.CharacterSuperstructure.Expertise
{
    /// <summary>
    /// Reusable ability allocation behavior
    /// </summary>
    public class ExpertiseAbilityAllocation
    {
        /// <summary>
        /// Shared with the other abilities of the same entity, so each allocation spends from one
        /// common pool of unspent points.
        /// </summary>
        private ExpertiseTracker entityExpertiseTracker;
        private ExpertiseCostCalculator costCalculator;

        /// <summary>
        /// Value and increase count move together, one each per allocate or deallocate.
        /// </summary>
        private int abilityValueCurrent;
        /// <summary>
        /// Increases recorded before this session; deallocation never goes below this floor.
        /// </summary>
        private int abilityIncreasesInitial;
        private int abilityIncreasesCurrent;

        /// <summary>
        /// Gets sent whenever merely the possibility to increment may have changed
        /// </summary>
        public event EventHandler<bool> IncrementabilityChanged;

        /// <summary>
        /// Gets sent whenever merely the possibility to decrement may have changed
        /// </summary>
        public event EventHandler<bool> DecrementabilityChanged;

        /// <summary>
        /// Gets sent whenever the count of points allocated has changed
        /// </summary>
        public event EventHandler AllocationChanged;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="abilityValue">Ability's current value</param>
        /// <param name="abilityPreviousIncreases">Ability's previous count of increments</param>
        /// <param name="entityExpertiseTracker">Points spent tracker field</param>
        /// <param name="costCalculator">Calculates the points cost for ascending levels</param>
        public ExpertiseAbilityAllocation(int abilityValue, int abilityPreviousIncreases, ExpertiseTracker entityExpertiseTracker, ExpertiseCostCalculator costCalculator)
        {
            abilityValueCurrent = abilityValue;
            abilityIncreasesInitial = abilityPreviousIncreases;
            abilityIncreasesCurrent = abilityPreviousIncreases;
            this.entityExpertiseTracker = entityExpertiseTracker;
            this.costCalculator = costCalculator;
        }

        /// <summary>
        /// Gets the current points allocated to this ability, subtracted by the numbers of previous increases
        /// </summary>
        public int AbilityValueCurrent => abilityValueCurrent;

        /// <summary>
        /// Gets the number of increases achieved this phase
        /// </summary>
        public int AbilityIncreasesCurrent => abilityIncreasesCurrent;

        /// <summary>
        /// Adds one point to the ability's allocation value
        /// </summary>
        public void Allocate()
        {
            // The cost is taken from the same check that allowed the step, so the price charged is
            // the one that was tested.
            var (isIncrementAllowed, cost) = CanIncrement();

            if (isIncrementAllowed)
            {
                abilityIncreasesCurrent++;
                abilityValueCurrent++;
                // Changing the shared pool affects whether the other abilities can be afforded,
                // which is why the model rechecks all of them on AllocationChanged.
                entityExpertiseTracker.Unspent -= cost;
                AllocationChanged?.Invoke(this, null);
            }
        }

        /// <summary>
        /// Removes one point to the ability's allocation value
        /// </summary>
        public void Deallocate()
        {
            if (CanDecrement())
            {
                // Refund uses GetCurrentCost at the count before decrementing, which should equal
                // what the last increment charged for the refund to balance.
                int cost = costCalculator.GetCurrentCost(abilityIncreasesCurrent);
                abilityValueCurrent--;
                abilityIncreasesCurrent--;
                entityExpertiseTracker.Unspent += cost;
                AllocationChanged?.Invoke(this, null);
            }
        }

        /// <summary>
        /// Gets the cost to increment, not necessarily whether or not it is affordable
        /// </summary>
        /// <returns>Expertise Points cost to increment</returns>
        public int GetIncrementCost()
        {
            // Priced from the current increase count, so costs can grow with each increase.
            return costCalculator.GetIncreaseCost(abilityIncreasesCurrent);
        }

        /// <summary>
        /// Issues an event of whether this ability can be Incremented
        /// </summary>
        public void OnIncrementabilityChanged()
        {
            IncrementabilityChanged?.Invoke(this, CanIncrement().can);
        }

        /// <summary>
        /// Issues an event of whether this abilty can be Decremented
        /// </summary>
        public void OnDecrementabilityChanged()
        {
            DecrementabilityChanged?.Invoke(this, CanDecrement());
        }

        /// <summary>
        /// Whether the amount of expertise points is enough
        /// </summary>
        /// <param name="cost">Expertise points</param>
        /// <returns>Whether the entity can afford such cost</returns>
        private bool IsSustainable(int cost)
        {
            // Exactly affordable counts as sustainable: cost 3 with 3 unspent is allowed.
            return cost <= entityExpertiseTracker.Unspent;
        }

        /// <summary>
        /// Gets whether increasing the Ability is currently possible
        /// </summary>
        /// <returns>Whether increasing is currently allowed</returns>
        private (bool can, int cost) CanIncrement()
        {
            int cost = GetIncrementCost();
            return (IsSustainable(cost) && IsBelowMax(), cost);
        }

        /// <summary>
        /// Gets whether decreasing the ability is currently possible
        /// </summary>
        /// <returns>Whether decrement can currently take place</returns>
        private bool CanDecrement()
        {
            // Only increases made this session can be undone, and the value can never go below 1.
            return abilityIncreasesCurrent > abilityIncreasesInitial && IsAboveMin();
        }

        /// <summary>
        /// Whether the current count is below the established max
        /// </summary>
        /// <returns>Whether current count is below max</returns>
        private bool IsBelowMax()
        {
            // Values are capped at 99; the increment that reaches 99 is the last one allowed.
            return abilityValueCurrent < 99;
        }

        /// <summary>
        /// Whether the current count is above the established min
        /// </summary>
        /// <returns>Whether the current count is above min</returns>
        private bool IsAboveMin()
        {
            return abilityValueCurrent > 1;
        }
    }
}
