/*
 * Toggle-based selector for one ability, with counters for remaining uses, reserve and cooldown.
 * Toggle changes are raised as AbilitySelected or AbilityUnselected. Once AssignedToATier is
 * called, the toggle is turned off silently and locked. Later calls to LoadQuantityBeforeSelection
 * then no longer make it interactable again.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

using Vellezo.Cent.Common.UI;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Creation.Century.People
{
    public class AbilityToTierSelector : MonoBehaviour, IAbilityToTierSelector
    {
        [SerializeField]
        private Toggle tglSelection;
        [SerializeField]
        private CurrentMaxDisplay availabilityDisplay;
        [SerializeField]
        private CurrentMaxDisplay reserveDisplay;
        [SerializeField]
        private ReplenishDisplay replenishDisplay;

        /// <summary>
        /// Set only by AssignedToATier and not reset by the code here.
        /// </summary>
        private bool previouslySelected = false;

        public event EventHandler AbilitySelected;
        public event EventHandler AbilityUnselected;

        public bool IsCurrentlySelected => tglSelection.isOn;
        public void LoadQuantityBeforeSelection(AbilityTierQuantity tierQuantity)
        {
            availabilityDisplay.SetCurrentValue(tierQuantity.RemainingUses);
            availabilityDisplay.SetMaxValue(tierQuantity.MaxAvailableUses);
            reserveDisplay.SetCurrentValue(tierQuantity.RemainingReserve);
            reserveDisplay.SetMaxValue(tierQuantity.ReserveSize);
            // The second argument is true only while some reserve remains, for example
            // RemainingReserve 2 gives true and 0 gives false.
            replenishDisplay.SetCooldown(tierQuantity.RemainingCooldown, (tierQuantity.RemainingReserve > 0));

            if (!previouslySelected)
            {
                // With no uses left the toggle is disabled, for example RemainingUses 0 makes it
                // non-interactable and 3 makes it interactable.
                tglSelection.interactable = tierQuantity.RemainingUses > 0;
            }
        }
        /// <summary>
        /// Only the remaining uses and the cooldown are updated; the maximums and the reserve
        /// counters keep the values from LoadQuantityBeforeSelection.
        /// </summary>
        public void PostSelectionRefresh(AbilityTierQuantity tierQuantity)
        {
            availabilityDisplay.SetCurrentValue(tierQuantity.RemainingUses);
            replenishDisplay.SetCooldown(tierQuantity.RemainingCooldown, (tierQuantity.RemainingReserve > 0));
        }

        public void AssignedToATier()
        {
            previouslySelected = true;

            // Turning the toggle off without notifying keeps AbilityUnselected from firing for an
            // ability that has just been assigned.
            tglSelection.SetIsOnWithoutNotify(false);
            tglSelection.interactable = false;
        }

        private void Awake()
        {
            // Registered in Awake so the listener exists before any toggle change can be made.
            tglSelection.onValueChanged.AddListener(isActive => { OnSelection(isActive); });
        }

        private void OnSelection(bool isActive)
        {
            if (isActive)
            {
                AbilitySelected?.Invoke(this, null);
                
            }
            else
            {
                AbilityUnselected?.Invoke(this, null);
            }
        }

        private void OnValidate()
        {

        }

        
    }
}
