/*
 * Lists stash items as clickable entries and lets the user filter them by item type through
 * toggles. DisplayStash clears the container and shows either the hint or the empty message. It
 * then instantiates one SelectableItem per item and relays that entry's select and comparison
 * events outward. Turning a toggle on doesn't filter anything locally. It raises a request for the
 * full stash or for one type, leaving the filtering to whoever handles those events.
 */
using System;
using System.Collections.Generic;
using Vellezo.Cent.Common.UnityExtentions;
using Vellezo.Cent.Items;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Inventory.Selection
{
    public class StashDisplay : MonoBehaviour
    {
        [SerializeField] private Toggle tglShowAll;
        [SerializeField] private Toggle tglShowHelmets;
        [SerializeField] private Toggle tglShowTorsoArmors;
        [SerializeField] private Toggle tglShowLeggings;
        [SerializeField] private Toggle tglShowWeapons;
        [SerializeField] private Toggle tglShowShields;
        [SerializeField] private Toggle tglShowOrnaments;

        [Space] 
        [SerializeField] private TMPro.TMP_Text txtHint;
        [SerializeField] private TMPro.TMP_Text txtEmpty;
        [Space] 
        [SerializeField] private SelectableItem stashItemPrefab;
        [SerializeField] private ContainerTransform container;

        public event EventHandler<PricedItem> ItemSelectRequested;
        public event EventHandler<IItem> ComparisonRequested;

        public event EventHandler FullStashContentRequested;
        public event EventHandler<ItemType> StashTypeContentRequested;
        
        
        /// <summary>
        /// Entries built here get no price, so their select requests carry 0.
        /// </summary>
        public void DisplayStash(IReadOnlyCollection<IItem> stashedItems)
        {
            PrepareForDisplay(stashedItems.Count);

            foreach (IItem item in stashedItems)
            {
                SelectableItem stashItem = InstantiateStashItem();
                
                InitItem(stashItem, item);
                ListenToStashItem(stashItem);
            }
        }

        /// <summary>
        /// Same flow as the IItem overload, but each entry also gets its price shown and passed on
        /// in select requests.
        /// </summary>
        public void DisplayStash(IReadOnlyCollection<PricedItem> stashedItems)
        {
            PrepareForDisplay(stashedItems.Count);

            foreach (PricedItem pricedItem in stashedItems)
            {
                SelectableItem stashItem = InstantiateStashItem();
                
                InitItem(stashItem, pricedItem);
                ListenToStashItem(stashItem);
            }
        }
        
        
        private void Awake()
        {
            // All seven toggles share one handler. The toggle's identity isn't passed, so the
            // handler rereads every toggle's state.
            tglShowAll.onValueChanged.AddListener(isOn => ToggleTabChanged(isOn));
            tglShowHelmets.onValueChanged.AddListener(isOn => ToggleTabChanged(isOn));
            tglShowTorsoArmors.onValueChanged.AddListener(isOn => ToggleTabChanged(isOn));
            tglShowLeggings.onValueChanged.AddListener(isOn => ToggleTabChanged(isOn));
            tglShowWeapons.onValueChanged.AddListener(isOn => ToggleTabChanged(isOn));
            tglShowShields.onValueChanged.AddListener(isOn => ToggleTabChanged(isOn));
            tglShowOrnaments.onValueChanged.AddListener(isOn => ToggleTabChanged(isOn));
        }

        private void StashItem_SelectRequested(object sender, PricedItem itemSelected)
        {
            // Keeps the original sender, so subscribers see the SelectableItem entry, not this
            // display.
            ItemSelectRequested?.Invoke(sender, itemSelected);
        }

        private void StashItem_ComparisonRequested(object sender, IItem itemToCompare)
        {
            ComparisonRequested?.Invoke(sender, itemToCompare);
        }

        private void ToggleTabChanged(bool isOn)
        {
            // Off transitions are ignored; only a toggle turning on leads to a request.
            if (!isOn) return;
            
            // Toggles are checked in a fixed order and the first one that is on wins. With Helmets
            // and Weapons both on, Helmet is requested. The calling toggle is on, so one branch
            // always fires.
            if (tglShowAll.isOn) FullStashContentRequested?.Invoke(this, null);
            else if (tglShowHelmets.isOn) StashTypeContentRequested?.Invoke(this, ItemType.Helmet);
            else if (tglShowTorsoArmors.isOn) StashTypeContentRequested?.Invoke(this, ItemType.TorsoArmor);
            else if (tglShowLeggings.isOn) StashTypeContentRequested?.Invoke(this, ItemType.Leggings);
            else if (tglShowWeapons.isOn) StashTypeContentRequested?.Invoke(this, ItemType.WeaponMelee);
            else if (tglShowShields.isOn) StashTypeContentRequested?.Invoke(this, ItemType.Shield);
            else if (tglShowOrnaments.isOn) StashTypeContentRequested?.Invoke(this, ItemType.Ornament);
        }
        
        
        private void PrepareForDisplay(int stashItemsCount)
        {
            // ClearContainer runs before any entry is instantiated for this call.
            container.ClearContainer();

            // Example: a count of 0 hides the hint and shows the empty message; a count of 3 does
            // the opposite.
            bool hasAtLeastOneItem = stashItemsCount > 0;
            
            txtHint.gameObject.SetActive(hasAtLeastOneItem);
            txtEmpty.gameObject.SetActive(!hasAtLeastOneItem);
        }

        private SelectableItem InstantiateStashItem()
        {
            // Parented under the container's Transform so the entry appears inside it.
            return Instantiate(stashItemPrefab, container.Transform);
        }

        private void InitItem(SelectableItem stashItem, IItem item)
        {
            stashItem.InitItem(item);
        }

        private void InitItem(SelectableItem stashItem, PricedItem pricedItem)
        {
            // The item is set first so name and picture are filled, then the price is stored and
            // its label shown.
            InitItem(stashItem, pricedItem.Item);
            stashItem.SetPrice(pricedItem.Price);
        }

        private void ListenToStashItem(SelectableItem stashItem)
        {
            // Each entry is subscribed right after creation, so every entry from this call reports
            // through this display's events.
            stashItem.SelectRequested += StashItem_SelectRequested;
            stashItem.ComparisonRequested += StashItem_ComparisonRequested;
        }


        #region Editor Only

        private void OnValidate()
        {
        }

        #endregion
    }
}
