/*
 * Inventory screen for the player or a legionary. It shows equipment, stash, summaries, money and
 * avatar, and turns user actions into events for an outside controller. Several public events have
 * custom add and remove accessors that pass subscribers straight to child components, so those
 * children raise them. The other events are raised here from tab, stash and button callbacks.
 * Choosing the player or century tab raises a request and then switches which panels are shown.
 * Closing only raises DestroyRequested.
 */
using System;
using System.Collections.Generic;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Anatomy;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.UI.Inventory;
using Vellezo.Cent.CharacterSuperstructure.Inventory.Selection;
using Vellezo.Cent.CharacterSuperstructure.UI.Entities;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Display;
using Vellezo.Cent.Items.UI;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Modal.Alerts;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Inventory.Selection
{
    /// <summary>
    /// View of the Character Inventory on a given character.
    /// </summary>
    public class InventorySelectionView : MonoBehaviour, IInventorySelectionView, IFadeoutDestroyable
    {
        [SerializeField] private MainEntitySelector inventorySelectionTab;
        [SerializeField] private LegionarySelectionTab legionarySelectionTab;

        [Space]
        [SerializeField] private TMPro.TMP_Text txtCurrentCharacterName;
        [SerializeField] private TMPro.TMP_Text txtSplendor;
        [SerializeField] private TMPro.TMP_Text txtThrowDefense;
        [SerializeField] private EquipmentDisplay equipmentDisplay;
        [Tooltip("The clearable Leggings slot")]
        [SerializeField] private SlotDisplayClearable leggingsSlotClearable;
        [SerializeField] private ArmorBodySummaryDisplay armorSummary;
        [SerializeField] private MeleeDamageSummaryDisplay meleeDamageSummary;
        [SerializeField] private PenaltySummarDisplay penaltySummaryDisplay;

        [Space]
        [SerializeField] private Image imgAvatar;
        [SerializeField] private Sprite avtPlayer;
        [SerializeField] private Sprite avtLegionary;

        [Space] 
        [SerializeField] private StashDisplay stashDisplay;

        [SerializeField] private ItemComparisonDisplay comparisonDisplayPrefab;
        [SerializeField] private Image imgEqChangeForbiddenWarning;

        [Space]
        [SerializeField] private RectTransform moneyPanel;
        [SerializeField] private TMPro.TMP_Text txtMoney;

        [SerializeField] private Button btnClose;
        
        [Space]
        [SerializeField] private LocalizableText messageNoEqChange;

        /// <summary>
        /// Subscribers attach directly to the leggings slot's ClearRequested, so the slot is the
        /// one raising it. SwitchView makes the slot clearable only in legionary mode.
        /// </summary>
        public event EventHandler LeggingsClearRequested
        {
            add => leggingsSlotClearable.ClearRequested += value;
            remove => leggingsSlotClearable.ClearRequested -= value;
        }

        public event EventHandler DestroyRequested;
        public event EventHandler PlayerInventoryRequested;
        public event EventHandler<long> LegionaryInventoryRequested
        {
            add => legionarySelectionTab.LegionarySelected += value;
            remove => legionarySelectionTab.LegionarySelected -= value;
        }

        public event EventHandler LegionariesListRequested;
        /// <summary>
        /// Forwarded to the stash display, which re-raises each entry's comparison request with the
        /// entry itself as sender.
        /// </summary>
        public event EventHandler<IItem> ComparisonRequested
        {
            add => stashDisplay.ComparisonRequested += value;
            remove => stashDisplay.ComparisonRequested -= value;
        }

        public event EventHandler FullStashContentRequested
        {
            add => stashDisplay.FullStashContentRequested += value;
            remove => stashDisplay.FullStashContentRequested -= value;
        }

        public event EventHandler<ItemType> StashTypeContentRequested
        {
            add => stashDisplay.StashTypeContentRequested += value;
            remove => stashDisplay.StashTypeContentRequested -= value;
        }

        /// <summary>
        /// Raised here, with this view as sender, when the stash reports an item select request. It
        /// carries only the item and drops its price.
        /// </summary>
        public event EventHandler<IItem> EquipRequested;


        public void InitSelection()
        {
            inventorySelectionTab.OnInitialOpening();
        }

        public void DisableCenturySelection()
        {
            inventorySelectionTab.DisableCenturySelection();
        }

        public void InitLegionaries(IEnumerable<CharacterLabelData> legionaries)
        {
            // Repeated calls are refused with a warning, so the first list supplied stays. The
            // century tab handler checks the same IsPopulated flag before asking for the list.
            if (legionarySelectionTab.IsPopulated)
            {
                Debug.LogWarning("The list of legionaries for inventory selection has already been populated");
                return;
            }
            
            legionarySelectionTab.Populate(legionaries);
        }

        public void DisplayEquipment(CharInventory inventory)
        {
            equipmentDisplay.DisplayEquipment(inventory);
        }

        public void DisplayStash(IReadOnlyCollection<IItem> stashedItems)
        {
            stashDisplay.DisplayStash(stashedItems);
        }

        public void DisplayEqChangeAvailability(bool isForbidden)
        {
            imgEqChangeForbiddenWarning.gameObject.SetActive(isForbidden);
        }

        public void DisplayArmorSummary(IReadOnlyCollection<BodyPartArmorSummary> armorProtectionSummary)
        {
            armorSummary.PublishSummary(armorProtectionSummary);
        }

        public void DisplayMeleeDamageSummary(MeleeDamageSummary summary)
        {
            meleeDamageSummary.PublishSummary(summary);
        }
        
        public void DisplayPenaltySummary(IReadOnlyCollection<AttributePenaltyRow> penaltyRecords)
        {
            penaltySummaryDisplay.DisplayPenalties(penaltyRecords);
        }

        
        public void DisplaySplendor(int splendor)
        {
            txtSplendor.SetText(ReadableValue.NumberToString(splendor));
        }

        public void DisplayThrowDefense(int throwDefense)
        {
            txtThrowDefense.SetText(ReadableValue.NumberToString(throwDefense));
        }


        public void DisplayName(string characterName)
        {
            txtCurrentCharacterName.SetText(characterName);
        }

        public void DisplayMoney(int amount)
        {
            txtMoney.SetText(ReadableValue.NumberToString(amount));
        }
        
        public void DisplayItemComparison(ItemComparison comparison)
        {
            // Invalid comparisons are dropped silently. Each valid one instantiates a new
            // comparison display parented under this view.
            if (!comparison.IsValid) return;
            
            Instantiate(comparisonDisplayPrefab, transform)
                .DisplayComparison(comparison);
        }

        public void DisplayEqChangeBlockedMessage()
        {
            AlertDispatcher.Dispatch(messageNoEqChange.GetLocalizedText());
        }

        public void Destroy()
        {
            // The one-argument call binds to Unity's Object.Destroy, not to this parameterless
            // method. It therefore destroys the whole view's GameObject without recursing.
            Destroy(gameObject);
        }
        
        
        private void Awake()
        {
            // Subscribed in Awake so the handlers are in place before any tab selection can reach
            // this view.
            inventorySelectionTab.PlayerSelected += InventorySelectionTab_PlayerSelected;
            inventorySelectionTab.CenturySelected += InventorySelectionTab_CenturySelected;

            stashDisplay.ItemSelectRequested += StashDisplay_ItemSelectRequested;

            btnClose.onClick.AddListener(Close);
        }


        private void InventorySelectionTab_CenturySelected(object sender, EventArgs e)
        {
            // Once InitLegionaries has filled the tab, later century selections skip the request
            // and only switch the view. Subscribers receive null event args.
            if (!legionarySelectionTab.IsPopulated) LegionariesListRequested?.Invoke(this, null);
            SwitchView(false);
        }

        private void InventorySelectionTab_PlayerSelected(object sender, EventArgs e)
        {
            // The request is raised first, then the view switches to player mode.
            PlayerInventoryRequested?.Invoke(this, null);
            SwitchView(true);
        }

        private void StashDisplay_ItemSelectRequested(object sender, PricedItem pricedItem)
        {
            EquipRequested?.Invoke(this, pricedItem.Item);
        }

        private void SwitchView(bool isPlayer)
        {
            // Player mode (true) hides the legionary tab, shows money and makes the leggings slot
            // not clearable. Legionary mode (false) does the reverse and swaps in the legionary
            // avatar.
            legionarySelectionTab.SetActivation(!isPlayer);
            moneyPanel.gameObject.SetActive(isPlayer);
            
            leggingsSlotClearable.IsClearable = !isPlayer;

            imgAvatar.sprite = isPlayer ? avtPlayer : avtLegionary;
        }

        private void Close()
        {
            // The view doesn't destroy itself here; the handler of DestroyRequested decides
            // whether to call Destroy.
            DestroyRequested?.Invoke(this, null);
        }


        #region Editor Only

        private void OnValidate()
        {
        }

        #endregion
    }
}
