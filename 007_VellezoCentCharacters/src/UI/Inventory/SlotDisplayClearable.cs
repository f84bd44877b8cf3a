using System;
using Vellezo.Cent.Common.Input;
using Vellezo.Cent.Common.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Characters.UI.Inventory
{
    /// <summary>
    /// Slot whose Item can be cleared/unequipped by player action
    /// </summary>
    public class SlotDisplayClearable : SlotDisplay
    {
        //element signaling the slot is clearable
        [Space]
        [SerializeField, 
        Tooltip("The image acting as highlighting border when the item is hovered and ready to be cleared, to help the user understand that the slot can be interacted with")] 
        private Image border = default;

        /// <summary>
        /// Hover lights the border and right-click asks for the slot to be cleared. Both work only
        /// while the slot is clearable and holds an item.
        /// </summary>
        [Space]
        [SerializeField] private HoverTrigger hoverTrigger = default;
        [SerializeField] private RightClickDetector rightClickDetector = default;


        /// <summary>
        /// False by default, so a slot is not clearable until its owner enables it.
        /// </summary>
        private bool isClearable = false;
        /// <summary>
        /// Whether the item in the displayed container can be cleared/unequipped
        /// </summary>
        public bool IsClearable
        {
            get => isClearable;
            set
            {
                isClearable = value;

                // Hides the border at once when clearing is turned off, so that no stale highlight
                // suggests the action is still available.
                if (!value)
                    BorderActivation(false);
            }
        }

        
        /// <summary>
        /// Functions called each time the Item change, after the normal display has been done
        /// </summary>
        protected override void ItemChangePrimitive()
        {
            // After any item change, the border stays only if the slot is clearable and still
            // holds an item. Emptying it with DisplayEmpty hides the border.
            base.ItemChangePrimitive();

            if (!IsClearable || currentItemContainer.ContainedItem == null)
                BorderActivation(false);
        }


        // -- Events part --

        /// <summary>
        /// Signals that the player has asked to clear this slot, after right-clicking it
        /// </summary>
        public event EventHandler ClearRequested;

        private void Awake()
        {
            // The subscriptions are made once in Awake and never removed; they live as long as
            // this object and its triggers.
            hoverTrigger.Hovered += HoverTrigger_Hovered;
            hoverTrigger.Abandoned += HoverTrigger_Abandoned;

            rightClickDetector.RightClicked += RightClickDetector_RightClicked;
            // The border starts hidden regardless of how the prefab was saved.
            BorderActivation(false);
        }

        private void RightClickDetector_RightClicked(object sender, EventArgs e)
        {
            // Right-clicks on an empty or non-clearable slot are ignored, so no request is raised.
            if (!IsClearable || currentItemContainer.ContainedItem == null)
                return;

            // Only a request is raised; the slot contents change only when the owner redraws it.
            ClearRequested?.Invoke(this, EventArgs.Empty);
            // Hides the border right after the request even while the pointer is still over the
            // slot.
            BorderActivation(false);
        }

        private void HoverTrigger_Abandoned(object sender, EventArgs e)
        {
            // Leaving the slot always hides the border, whatever the clearable state.
            BorderActivation(false);
        }

        private void HoverTrigger_Hovered(object sender, EventArgs e)
        {
            if (!IsClearable || currentItemContainer.ContainedItem == null)
                return;

            BorderActivation(true);
        }

        /// <summary>
        /// Deactivation is skipped when the border is already inactive, which avoids redundant
        /// SetActive calls.
        /// </summary>
        private void BorderActivation(bool activate)
        {
            if (activate)
                border.gameObject.SetActive(true);
            else if (border.gameObject.activeSelf)
                border.gameObject.SetActive(false);
        }


        private void OnValidate() 
        {
        }
    }
}
