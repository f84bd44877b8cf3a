/*
 * Lists fallen archived legionaries as slots created from a prefab. It shows a no-fallen message
 * when the collection is empty and forwards each slot's details request as DetailsRequested.
 * OpenFallenPerson creates the detail modal that a caller can fill, and closing raises
 * DestroyRequested.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Common.UnityExtentions;
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Archived
{
    public class FallenPeopleView : MonoBehaviour, IFadeoutDestroyable, IFallenPeopleView
    {
        [SerializeField]
        private ArchivedLegionarySlot fallenSlotPrefab;
        [SerializeField]
        private ArchivedLegionaryModalView fallenDetailsPrefab;

        [Space]
        [SerializeField]
        private ContainerTransform fallenSlotsContainer;

        [SerializeField]
        private TMP_Text txtNoFallen;

        [Space]
        [SerializeField]
        private Button btnClose;

        public event EventHandler DestroyRequested;
        public event EventHandler<long> DetailsRequested;

        public void SetFallenCollection(IReadOnlyCollection<ArchivedLegionary> fallenPeople)
        {
            // The message is shown exactly when Count is 0 and hidden otherwise.
            txtNoFallen.gameObject.SetActive(fallenPeople.Count == 0);
            foreach(var person in fallenPeople)
            {
                // One slot is instantiated per person. SetLegionary runs before the handler is
                // attached, and the slot itself is the sender of the forwarded event.
                var slot = Instantiate(fallenSlotPrefab, fallenSlotsContainer.Transform);
                slot.SetLegionary(person);
                slot.DetailsRequested += FallenSlot_DetailsRequested;
            }
        }

        public IArchivedLegionaryView OpenFallenPerson()
            => Instantiate(fallenDetailsPrefab);

        public void Destroy() => Destroy(gameObject);

        void Awake()
        {
            btnClose.onClick.AddListener(Close);
        }

        void FallenSlot_DetailsRequested(object sender, long fallenId)
            => DetailsRequested?.Invoke(sender, fallenId);

        void Close() => DestroyRequested?.Invoke(this, null);

        void OnValidate()
        {
        }
    }
}
