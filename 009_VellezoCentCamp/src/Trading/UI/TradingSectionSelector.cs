/*
 * Turns the two tab toggles into ShopSelected and MiscSelected events. Both toggles feed one
 * handler, which ignores off transitions and reports whichever toggle is on, checking the shop
 * toggle first.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Camp.Trading.UI
{
    public class TradingSectionSelector : MonoBehaviour, ITradingSectionSelector
    {
        [SerializeField] private Toggle tglShop;
        [SerializeField] private Toggle tglMisc;

        public event EventHandler ShopSelected;
        public event EventHandler MiscSelected;

        /// <summary>
        /// Passing true forces a report of the tab that is already on, without a user click; if
        /// neither toggle is on, nothing is raised.
        /// </summary>
        public void OnInitialOpening()
        {
            OnTabSelected(true);
        }

        private void Awake()
        {
            void AddToggleListener(Toggle toggle)
            {
                toggle.onValueChanged.AddListener(isOn => { OnTabSelected(isOn); });
            }

            AddToggleListener(tglShop);
            AddToggleListener(tglMisc);
        }

        /// <summary>
        /// A toggle switching off returns early, so a tab being deselected never raises an event by
        /// itself.
        /// </summary>
        private void OnTabSelected(bool isActive)
        {
            if (!isActive)
            {
                return;
            }

            if (tglShop.isOn)
            {
                ShopSelected?.Invoke(this, null);
            }
            else if (tglMisc.isOn)
            {
                MiscSelected?.Invoke(this, null);
            }
        }

        private void OnValidate()
        {
        }
    }
}
