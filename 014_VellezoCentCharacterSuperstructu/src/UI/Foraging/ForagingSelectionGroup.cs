/*
 * Builds one toggle per Foraging selection element under a container and ties them all to one
 * ToggleGroup that forbids switching off. Each toggle's Selected event is re-raised, with the
 * element id, as this group's own Selected event.
 */
using System;
using System.Collections.Generic;
using Vellezo.Cent.CharacterSuperstructure.Foraging;
using Vellezo.Cent.Common.UnityExtentions;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Foraging
{
    /* A group of ForagingSelectionToggle(s) which are mutually exclusive and allways have one of them selected. */
    public class ForagingSelectionGroup : MonoBehaviour
    {
        
        [SerializeField]
        [Tooltip("The toggle group associated to this selection group")]
        private ToggleGroup tgpSelection = null;

        [SerializeField]
        private ContainerTransform container = default;


        [Space]

        [SerializeField]
        private ForagingSelectionToggle selectionTogglePrefab = null;



        // ======
        private bool initialized = false;


        public event EventHandler<short> Selected;


        public void Init(IEnumerable<IForagingSelectionElem> selectionElements)
        {
            // The new toggles are held in a list so their Selected events can be hooked only after
            // every toggle exists and the group is configured.
            List<ForagingSelectionToggle> tempEventRegistrationLst = new List<ForagingSelectionToggle>();

            foreach(var elem in selectionElements)
            {
                // Each call to Init creates a fresh set; toggles from an earlier call stay in the
                // container.
                var newSelectionToggle = Instantiate(selectionTogglePrefab, container.Transform);
                
                newSelectionToggle.Init(elem, tgpSelection);

                tempEventRegistrationLst.Add(newSelectionToggle);
            }
        
            // The user cannot switch-off a Toggle. At least one must be selected.
            tgpSelection.allowSwitchOff = false;

            initialized = true;

            // Subscribing last means any on or off switches made during setup, such as a toggle
            // turned on as the default, are not forwarded as selections.
            foreach(var tog in tempEventRegistrationLst)
                 tog.Selected += SelectionToggle_Selected;
        }
        

        private void SelectionToggle_Selected(object sender, short selectionId)
        {
            Selected?.Invoke(sender, selectionId);
        }
        

        private void OnValidate()
        {
            this.AssertFieldNotNull(nameof(tgpSelection), tgpSelection);

            this.AssertFieldNotNull(nameof(container), container);

            this.AssertFieldNotNull(nameof(selectionTogglePrefab), selectionTogglePrefab);
        }
    }
}
