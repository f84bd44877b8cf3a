/*
 * Trading screen contract: it shows the money pouch, exposes the shop and misc tab selector, and
 * opens either the shop view or the misc view.
 */
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Camp.Trading.Misc;
using Vellezo.Cent.Camp.Trading.Shop;

namespace Vellezo.Cent.Camp.Trading {
    public interface ITradingView {

        ITradingSectionSelector TabSelector { get; }

        void DisplayMoney( MoneyPouch moneyPouch );

        IShopView OpenShop();

        ITradingMiscView OpenMisc();
    }
}
