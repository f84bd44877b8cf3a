/*
 * Key trigger that advances the selection through the interactable toggles under a container, in
 * OrderNum order, wrapping from the last to the first. The set of interactable toggles is
 * recomputed on every press, so toggles that are not interactable are skipped.
 */
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.UnityExtentions;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Common.Input.Triggers.UI
{
    public class KeyTriggerHotkeyOrderedToggleCycle : KeyTrigger
    {
        [SerializeField] private bool highlightable = true;
        public override bool Highlightable { get { return highlightable && InteractableToggles().Any(); } }


        public override void Trigger()
        {
            // A deferred query, so each Any call and the foreach below repeat the component
            // search.
            var toggles = InteractableToggles();
            if (toggles.Any() == false)
            {
                return;
            }

            bool checkNext = false;
            bool wasChecked = false;
            Toggle firstToggle = null;

            // Walks the toggles in ascending OrderNum and turns on the one directly after the
            // first toggle found on.
            foreach (Toggle toggle in toggles.OrderBy(t => t.OrderNum)
                .Select(t => t.Toggle))
            {
                if (firstToggle == null)
                {
                    firstToggle = toggle;
                }

                if (checkNext)
                {
                    toggle.isOn = true;
                    wasChecked = true;
                    break;
                }

                // Remembers only whether the previous toggle was on. With A, B, C and B on, C is
                // turned on; with only C on, the loop ends without a switch.
                checkNext = toggle.isOn;
            }

            if (wasChecked == false)
            {
                // Reached when no toggle was on or the last one was, so the selection wraps to the
                // first. The early return guarantees firstToggle is set.
                firstToggle.isOn = true;
            }
        }


        protected override void Awake()
        {
            base.Awake();
            this.boundKey = hotkey;
        }


        private IEnumerable<IOrderedToggle> InteractableToggles()
        {
            // Re-runs GetComponentsInChildren each time it is enumerated and keeps only toggles
            // that are currently interactable.
            return togglesContainer
                   .GetComponentsInChildren<IOrderedToggle>()
                   .Where(ot => ot.Toggle.IsInteractable());
        }


        protected override void OnValidate()
        {
            base.OnValidate();
        }


        #pragma warning disable 649
        [SerializeField] protected Hotkey hotkey;
        [Tooltip("The container of the toggles to cycle")] [SerializeField] private ContainerTransform togglesContainer;
    }
}
