/*
 * Unity component that implements the shop view over two stash displays, one for the shop and one
 * for the buyer. Browse and comparison events forward their handlers straight to the displays' own
 * events. Selecting a shop item raises BuyRequested and waits for the controller to call AllowBuy
 * or ShowMoneyInsufficient. Selecting a stash item goes straight to the sell confirmation. Either
 * confirmation opens a modal dialog unless the confirm factory reports it stopped, in which case
 * the confirmed event is raised at once.
 */
using Vellezo.Cent.Camp.Trading.Options;
using Vellezo.Cent.Characters.UI.Inventory;
using Vellezo.Cent.CharacterSuperstructure.UI.Inventory.Selection;
using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Display;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Modal.Alerts;
using Vellezo.Cent.Modal.Confirms;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace Vellezo.Cent.Camp.Trading.Shop.UI
{

    public class ShopView : MonoBehaviour, IShopView
    {

        [SerializeField]
        [Tooltip("Displays the items of the shop")]
        private StashDisplay displayShop;

        [SerializeField]
        [Tooltip("Displays the items of the buyer's inventory stash")]
        private StashDisplay displayBuyerStash;

        [Space]
        [SerializeField]
        private ItemComparisonDisplay comparisonDisplayPrefab;

        [Space]
        [SerializeField]
        private ModalConfirmFactory confirmFactory;
        [SerializeField]
        private ConfirmData buyConfirmData;
        [SerializeField]
        private ConfirmData sellConfirmData;

        [SerializeField]
        private LocalizableText messageNotEnoughMoney;

        public event EventHandler<PricedItem> BuyRequested;
        public event EventHandler<PricedItem> BuyConfirmed;
        public event EventHandler<PricedItem> SellConfirmed;
        /// <summary>
        /// One handler is attached to both displays, so a comparison request from either side
        /// reaches it. Removing the handler detaches it from both.
        /// </summary>
        public event EventHandler<IItem> ComparisonRequested
        {
            add
            {
                displayShop.ComparisonRequested += value;
                displayBuyerStash.ComparisonRequested += value;
            }
            remove
            {
                displayShop.ComparisonRequested -= value;
                displayBuyerStash.ComparisonRequested -= value;
            }
        }

        /// <summary>
        /// The accessors only pass the handler to the shop display's event; this view never raises
        /// the event itself.
        /// </summary>
        public event EventHandler FullContentShopRequested
        {
            add { displayShop.FullStashContentRequested += value; }
            remove { displayShop.FullStashContentRequested -= value; }
        }

        public event EventHandler FullContentStashRequested
        {
            add { displayBuyerStash.FullStashContentRequested += value; }
            remove { displayBuyerStash.FullStashContentRequested -= value; }
        }

        public event EventHandler<ItemType> ContentByTypeShopRequested
        {
            add { displayShop.StashTypeContentRequested += value; }
            remove { displayShop.StashTypeContentRequested -= value; }
        }
        public event EventHandler<ItemType> ContentByTypeStashRequested
        {
            add { displayBuyerStash.StashTypeContentRequested += value; }
            remove { displayBuyerStash.StashTypeContentRequested -= value; }
        }

        public void DisplayShop(IReadOnlyCollection<PricedItem> catalogItems)
        {
            displayShop.DisplayStash(catalogItems);
        }

        public void DisplayBuyerStash(IReadOnlyCollection<PricedItem> stashItems)
        {
            displayBuyerStash.DisplayStash(stashItems);
        }

        public void ShowMoneyInsufficient(PricedItem itemBuying)
        {
            // Shows a localized alert and raises nothing to the controller, so this buy attempt
            // ends here.
            AlertDispatcher.Dispatch(messageNotEnoughMoney.GetLocalizedText());
        }

        public void AllowBuy(PricedItem itemBuying)
        {

            // When confirmation is not stopped, the purchase goes through the dialog. Only
            // OkAction is set, so BuyConfirmed comes from that action.
            if (!confirmFactory.IsConfirmStopped(buyConfirmData))
            {
                ConfirmInitializer confirmInitializer = new ConfirmInitializer(buyConfirmData)
                {
                    OkAction = new UnityAction(() => OnBuyConfirm(itemBuying))
                };

                confirmFactory.MakeModalConfirm(confirmInitializer);
            }
            else
            {
                OnBuyConfirm(itemBuying);
            }

        }

        public void DisplayItemComparison(ItemComparison comparison)
        {

            // An invalid comparison creates nothing. A valid one gets a new display instance
            // parented to this view's transform.
            if (comparison.IsValid)
            {
                var comparisonDisplay = Instantiate(comparisonDisplayPrefab, transform);
                comparisonDisplay.DisplayComparison(comparison);
            }

        }

        /// <summary>
        /// Wires item selection on both displays: picks in the shop lead to buying, picks in the
        /// stash lead to selling.
        /// </summary>
        private void Awake()
        {
            displayShop.ItemSelectRequested += DisplayShop_ItemSelectRequested;
            displayBuyerStash.ItemSelectRequested += DisplayBuyerStash_ItemSelectRequested;
        }

        private void DisplayShop_ItemSelectRequested(object sender, PricedItem itemBuying)
        {
            // Only requests the buy. No dialog opens yet, because the controller first checks
            // funds and then calls AllowBuy.
            BuyRequested?.Invoke(this, itemBuying);
        }

        private void DisplayBuyerStash_ItemSelectRequested(object sender, PricedItem itemSelling)
        {

            // Selling has no funds check, so the confirmation opens immediately, or is skipped
            // when it is stopped.
            if (!confirmFactory.IsConfirmStopped(sellConfirmData))
            {
                ConfirmInitializer confirmInitializer = new ConfirmInitializer(sellConfirmData)
                {
                    OkAction = new UnityAction(() => OnSellConfirm(itemSelling))
                };

                confirmFactory.MakeModalConfirm(confirmInitializer);
            }
            else
            {
                OnSellConfirm(itemSelling);
            }

        }
        
        /// <summary>
        /// BuyConfirmed is raised from this one place, whether the call comes from the dialog or
        /// directly.
        /// </summary>
        private void OnBuyConfirm(PricedItem itemBuying)
        {
            BuyConfirmed?.Invoke(this, itemBuying);
        }

        private void OnSellConfirm(PricedItem itemSelling)
        {
            SellConfirmed?.Invoke(this, itemSelling);
        }

        private void OnValidate() { }

    }

}
