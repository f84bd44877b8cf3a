/*
 * Shows an archived character's wealth: equipment from the inventory, money, slaves in service and
 * freed slaves, and a text description of the art collection derived from its overall value. Each
 * Display method overwrites only its own field, so the methods can be called in any order. The
 * close button raises DestroyRequested, and Destroy removes the GameObject.
 */
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.UI.Inventory;
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.CharacterSuperstructure.Entities.Acquisitions;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Common.Utils;
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Archived
{
    public class ArchivedWealthView : MonoBehaviour, IFadeoutDestroyable, IArchivedWealthView
    {
        [SerializeField]
        private EquipmentDisplay equipmentDisplay;

        [Space]
        [SerializeField]
        private TMP_Text txtMoney;

        [Space]
        [SerializeField]
        private TMP_Text txtSlaves;
        [SerializeField]
        private TMP_Text txtFreed;

        [SerializeField]
        private TMP_Text txtArtDescription;

        [Space]
        [SerializeField]
        private Button btnClose;

        [Space]
        [SerializeField]
        private ArtCollectionDescription artDescriptionProducer;

        public event EventHandler DestroyRequested;

        public void DisplayEquipment(CharInventory inventory)
        {
            equipmentDisplay.DisplayEquipment(inventory);
        }

        public void DisplayMoney(int amount)
        {
            txtMoney.SetText(ReadableValue.NumberToString(amount));
        }

        /// <summary>
        /// Slaves in service and freed slaves are written to separate text fields.
        /// </summary>
        public void DisplaySlaves(int inService, int freed)
        {
            txtSlaves.SetText(ReadableValue.NumberToString(inService));
            txtFreed.SetText(ReadableValue.NumberToString(freed));
        }

        /// <summary>
        /// Only the overall value is passed in; the wording comes from
        /// artDescriptionProducer.Describe.
        /// </summary>
        public void DisplayArtCollection(int overallValue)
        {
            txtArtDescription.SetText(artDescriptionProducer.Describe(overallValue));
        }

        public void Destroy() => Destroy(gameObject);

        void Awake()
        {
            btnClose.onClick.AddListener(Close);
        }

        /// <summary>
        /// DestroyRequested carries null event data.
        /// </summary>
        void Close() => DestroyRequested?.Invoke(this, null);

        void OnValidate()
        {
        }
    }
}
