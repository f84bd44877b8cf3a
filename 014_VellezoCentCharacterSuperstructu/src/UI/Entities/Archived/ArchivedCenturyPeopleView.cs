/*
 * Fills three fixed slots named optio, signifer and tesserarius, plus a list of slots for notable
 * individuals, from archived legionaries. Each slot's details request is funnelled into one
 * DetailsRequested event that carries the character id and has this view as sender.
 * OpenLegionaryDetails creates the modal in which a caller can show that character.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Archived
{
    public class ArchivedCenturyPeopleView : MonoBehaviour, IArchivedCenturyPeopleView
    {
        [SerializeField]
        private ArchivedLegionarySlot slotOptio;
        [SerializeField]
        private ArchivedLegionarySlot slotSignifer;
        [SerializeField]
        private ArchivedLegionarySlot slotTesserarius;
        [SerializeField]
        private List<ArchivedLegionarySlot> notableIndividualSlots;

        [Header("Sub Views")]
        [SerializeField]
        private ArchivedLegionaryModalView legionaryDetailsPrefab;

        public event EventHandler<long> DetailsRequested;

        public void SetOptio(ArchivedLegionary optio)
        {
            slotOptio.SetLegionary(optio);
        }

        public void SetSignifer(ArchivedLegionary signifer)
        {
            slotSignifer.SetLegionary(signifer);
        }

        public void SetTesserarius(ArchivedLegionary tesserarius)
        {
            slotTesserarius.SetLegionary(tesserarius);
        }

        public void SetNotableIndividuals(IEnumerable<ArchivedLegionary> individuals)
        {
            // Individuals go into slots in enumeration order. An individual past the last slot
            // makes the list indexer throw; the exception is caught and logged, and that
            // individual is skipped. Example: 5 individuals and 3 slots fill slots 0 to 2 and log
            // two warnings, while 2 individuals and 3 slots fill slots 0 and 1.
            var counter = 0;
            foreach (var individual in individuals)
            {
                try
                {
                    notableIndividualSlots[counter].SetLegionary(individual);
                }
                catch(ArgumentOutOfRangeException)
                {
                    Debug.LogWarning(
                        $"Could not show Notable Individual with id {individual.CharacterId} because there are not enough slots");
                }
                counter++;
            }
            // Slots left over are emptied, so a shorter set than in an earlier call clears the
            // stale entries.
            for (var i = counter; i < notableIndividualSlots.Count; i++)
                notableIndividualSlots[i].SetLegionary(null);
        }

        /// <summary>
        /// Only the slots assigned in the inspector at Awake time are wired to the forwarding
        /// handler.
        /// </summary>
        void Awake()
        {
            slotOptio.DetailsRequested += Slot_DetailsRequested;
            slotSignifer.DetailsRequested += Slot_DetailsRequested;
            slotTesserarius.DetailsRequested += Slot_DetailsRequested;
            foreach (var slot in notableIndividualSlots)
                slot.DetailsRequested += Slot_DetailsRequested;
        }

        public IArchivedLegionaryView OpenLegionaryDetails()
            => Instantiate(legionaryDetailsPrefab);

        void Slot_DetailsRequested(object sender, long characterId)
            => DetailsRequested?.Invoke(this, characterId);

        void OnValidate()
        {
        }
    }
}
