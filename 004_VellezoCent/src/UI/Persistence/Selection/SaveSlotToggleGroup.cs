/*
 * Builds one selectable slot per save info inside a container, all sharing one ToggleGroup, and
 * turns their toggling into group-level events. A slot turning on raises SlotSelected at once. A
 * slot turning off only schedules a check one frame later, and SlotUnselected fires only if no
 * toggle in the group is on by then. Populate can be called again: it unhooks the old slots,
 * clears the list and container, then rebuilds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Vellezo.Cent.Common.UnityExtentions;
using Vellezo.Cent.Persistence;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.UI.Persistence.Selection
{
    public class SaveSlotToggleGroup : MonoBehaviour
    {
        [SerializeField]
        private ToggleGroup tgpSlots;
        [SerializeField]
        private ContainerTransform slotContainer;
        [SerializeField]
        private SelectableSaveSlot slotPrefab;

        /// <summary>
        /// Null until the first Populate; it keeps the current slots so their handlers can be
        /// removed on a rebuild.
        /// </summary>
        private List<SelectableSaveSlot> slots;

        public event EventHandler<SaveInfo> SlotSelected;
        public event EventHandler SlotUnselected;

        public void Populate(IReadOnlyCollection<SaveInfo> saveInfos)
        {
            if (slots == null)
            {
                slots = new List<SelectableSaveSlot>();
            }
            else
            {
                foreach (var slot in slots) {
                    // Unhooking before the clear means old slots, even if not yet destroyed, can
                    // no longer raise group events.
                    slot.Activating -= Slot_Activating;
                    slot.Dectivating -= Slot_Dectivating;
                }

                slots.Clear();
            }

            this.slotContainer.ClearContainer();

            // An empty collection leaves the container empty and nothing to select.
            foreach(var saveInfo in saveInfos)
            {
                var slot = Instantiate(slotPrefab, slotContainer.Transform);
                slot.Init(saveInfo, this.tgpSlots);

                slots.Add(slot);

                slot.Activating += Slot_Activating;
                slot.Dectivating += Slot_Dectivating;
            }
        }

        private void Slot_Activating(object sender, SaveInfo saveInfo)
        {
            SlotSelected?.Invoke(this, saveInfo);
        }

        private void Slot_Dectivating(object sender, EventArgs e)
        {
            // Deferred through a coroutine on this component, so the check only runs while this
            // GameObject is active.
            StartCoroutine(DelayedNotifyDeactivating());
        }

        private IEnumerator DelayedNotifyDeactivating()
        {
            // required since new selections do not yet have set on at time of callbacls
            yield return null; 
            // Switching from slot A to slot B turns A off, and B is on by the next frame, so
            // nothing is raised. Turning A off on its own leaves none on, so SlotUnselected fires.
            if (!tgpSlots.AnyTogglesOn())
            {
                SlotUnselected?.Invoke(this, null);
            }
        }

        public void OnValidate()
        {
        }
    }
}
