/*
 * Shows the cash of one MoneyPouch and redraws it whenever the pouch raises CashChanged. LoadMoney
 * stores the pouch, draws it and subscribes; UnloadMoney removes the subscription and clears the
 * reference.
 */
using System;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Common.Utils;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Characters.UI.Inventory
{

    public class MoneyDisplay : MonoBehaviour
    {
        [SerializeField] private TMP_Text txtMoney = default;


        private MoneyPouch currentMoneyPouch;

        public void LoadMoney(MoneyPouch moneyPouch)
        {
            currentMoneyPouch = moneyPouch;
            RefreshMoney();

            currentMoneyPouch.CashChanged += CurrentMoneyPouch_CashChanged;
        }

        /// <summary>
        /// Returns at once when nothing is loaded, so calling it twice, or before LoadMoney, does
        /// nothing.
        /// </summary>
        public void UnloadMoney()
        {
            if (currentMoneyPouch == null)
                return;

            currentMoneyPouch.CashChanged -= CurrentMoneyPouch_CashChanged;
            currentMoneyPouch = null;
        }


        #region Event Response       

        private void CurrentMoneyPouch_CashChanged(object sender, EventArgs e)
        {
            RefreshMoney();
        }

        #endregion


        /// <summary>
        /// Needs a loaded pouch; it runs from LoadMoney and from the event handler, both while
        /// currentMoneyPouch is set.
        /// </summary>
        private void RefreshMoney()
        {
            txtMoney.SetText(ReadableValue.NumberToString(currentMoneyPouch.Cash, false));
        }

        private void OnValidate()
        {
        }
    }
}
