/*
 * One stash entry that shows an item's name, picture and optionally its price, and reports clicks
 * as events. InitItem sets the item and SetPrice sets the price. A click on the button raises
 * ComparisonRequested with the item. A right click raises SelectRequested with both price and
 * item.
 */
using System;
using Vellezo.Cent.Common.Input;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Items;
using Vellezo.Cent.Items.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Inventory.Selection
{
    public class SelectableItem : MonoBehaviour
    {
        [SerializeField] private Button btnSelection;
        [SerializeField] private RightClickDetector rightClickDetector;
        [SerializeField] private TMPro.TMP_Text txtItemName;
        [SerializeField] private TMPro.TMP_Text txtPrice;
        [SerializeField] private ItemDisplay itemDisplay;

        /// <summary>
        /// Stays 0 unless SetPrice is called, so an entry initialised without a price reports 0 in
        /// SelectRequested.
        /// </summary>
        private int price;
        private IItem item;

        public event EventHandler<PricedItem> SelectRequested;
        public event EventHandler<IItem> ComparisonRequested;


        public void InitItem(IItem item)
        {
            this.item = item;
            txtItemName.SetText(item.DisplayName);
            
            itemDisplay.DisplayItem(item);
        }

        public void SetPrice(int price)
        {
            this.price = price;
            txtPrice.SetText(ReadableValue.NumberToString(price));
            // The price label is switched on only here, so this class never activates it for
            // entries that receive no price.
            txtPrice.gameObject.SetActive(true);
        }
        
        
        private void Awake()
        {
            btnSelection.onClick.AddListener(SelectItem);
            rightClickDetector.RightClicked += RightClickDetector_RightClicked;
        }

        private void RightClickDetector_RightClicked(object sender, EventArgs e)
        {
            // Carries whatever item and price were set; before InitItem the item is null.
            SelectRequested?.Invoke(this, new PricedItem(price, item));
        }

        private void SelectItem()
        {
            ComparisonRequested?.Invoke(this, item);
        }

        #region Editor Only

        private void OnValidate()
        {
        }

        #endregion
    }
}
