/*
 * Unity view for the trading screen. It shows the money pouch, exposes the tab selector and hosts
 * one tab at a time in a container. Opening a tab clears the container and instantiates the
 * requested prefab inside it, then returns that instance so the controller can attach logic to it.
 * The close button unloads the money display and raises DestroyRequested; actual removal happens
 * only when a handler calls Destroy.
 */
using Vellezo.Cent.Camp.Trading.Misc;
using Vellezo.Cent.Camp.Trading.Misc.UI;
using Vellezo.Cent.Camp.Trading.Shop;
using Vellezo.Cent.Camp.Trading.Shop.UI;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.UI.Inventory;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Common.UnityExtentions;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Camp.Trading.UI
{
    public class TradingView : MonoBehaviour, ITradingView, IFadeoutDestroyable
    {
        [SerializeField]
        private TradingSectionSelector tabSelector;
        [SerializeField, Tooltip("Contains the current tab of this view")]
        private ContainerTransform currentTabContainer;

        [Space]
        [SerializeField]
        private MoneyDisplay moneyDisplay;

        [Header("Tabs")]
        [SerializeField]
        private ShopView shopViewPrefab;
        [SerializeField]
        private TradingMiscView miscViewPrefab;

        [Header("Controls")]
        [SerializeField]
        private Button btnClose;

        public event EventHandler DestroyRequested;

        public ITradingSectionSelector TabSelector => tabSelector;

        public void DisplayMoney(MoneyPouch moneyPouch)
        {
            moneyDisplay.LoadMoney(moneyPouch);
        }

        public IShopView OpenShop()
        {
            return OpenTab(shopViewPrefab);
        }

        public ITradingMiscView OpenMisc()
        {
            return OpenTab(miscViewPrefab);
        }

        /// <summary>
        /// The call with an argument resolves to UnityEngine.Object.Destroy on this view's game
        /// object, not to this parameterless method.
        /// </summary>
        public void Destroy()
        {
            Destroy(gameObject);
        }

        private void Awake()
        {
            btnClose.onClick.AddListener(Close);
        }

        /// <summary>
        /// The money display is unloaded before the request is raised, so it is detached before any
        /// handler reacts.
        /// </summary>
        private void Close()
        {
            moneyDisplay.UnloadMoney();
            DestroyRequested?.Invoke(this, null);
        }

        /// <summary>
        /// Clearing first keeps only one tab in the container; the new instance is parented to the
        /// container's transform.
        /// </summary>
        private T OpenTab<T>(T tab) where T : MonoBehaviour
        {
            currentTabContainer.ClearContainer();

            var tabInstance = Instantiate(tab, currentTabContainer.Transform);
            return tabInstance;
        }

        private void OnValidate()
        {
        }
    }
}
