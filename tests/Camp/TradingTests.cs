/*
 * Tests the camp's trading screen on a default CampScene. The first test buys the pilum in the
 * shop and sells it back, with each step done by a right click and confirmed in the modal dialog.
 * It checks cash, the stash and both shop displays after each step. The second test buys every
 * misc option on the misc tab at its shown price and checks the cash paid and the effects on the
 * player.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Vellezo.Cent.Camp.Trading.Misc.UI;
using Vellezo.Cent.Camp.Trading.Shop.UI;
using Vellezo.Cent.Camp.Trading.UI;
using UnityEngine.UI;
using Vellezo.Cent.CharacterSuperstructure.UI.Inventory.Selection;
using Vellezo.Cent.Modal.UI.Confirms;
using Xunit;

namespace Cent.Tests.Camp
{
    public class TradingTests
    {
        /// <summary>A right click on an item of a stash display, as the event system delivers it.</summary>
        internal static void RightClick(SelectableItem item) => EngineHost.Click(item.transform.Find("rightClickDetector").gameObject, PointerEventData.InputButton.Right);

        /// <summary>
        /// Returns every selectable item under the display's container, and an empty array when the
        /// display shows none.
        /// </summary>
        internal static SelectableItem[] Items(ShopView shop, string display) => shop.transform.Find(display + "/container").GetComponentsInChildren<SelectableItem>();

        private static string Text(Component c, string path) => c.transform.Find(path).GetComponent<TMPro.TMP_Text>().text;

        [Fact]
        public void AnItemIsBoughtAndSoldBackAtTheShopAfterTheConfirm()
        {
            EngineHost.Reset();
            var s = CampScene.Make();
            var money = s.World.Player.GetInventory().Money;
            int cash = money.Cash;
            CampScene.Click(s.View, "openerTrading/btnOpener");
            var shop = EngineHost.All<ShopView>().Single();
            // The shield is above a centurion's rank.
            var pilum = Items(shop, "displayShop").Single();
            Assert.Equal("PILUM", Text(pilum, "txtItemName"));
            // The shown price is kept so it can be compared with the money actually taken.
            int price = int.Parse(Text(pilum, "txtPrice"));

            // Short of money no confirm is asked.
            RightClick(pilum);
            // With only the starting cash, no confirm opens for the pilum.
            Assert.Empty(EngineHost.All<ModalConfirmView>());
            // Adds exactly the price, and cash is read again afterwards so later sums start from
            // the new amount.
            money.ChangeMoney(price);
            cash = money.Cash;
            RightClick(pilum);
            // The right click alone charges nothing; money leaves only when the confirm's OK
            // button is clicked.
            Assert.Equal(cash, money.Cash);
            CampScene.Click(EngineHost.All<ModalConfirmView>().Single(), "btnOk");
            Assert.Equal(cash - price, money.Cash);
            Assert.Empty(Items(shop, "displayShop"));
            Assert.Equal("pilum", s.World.Player.GetInventory().GetFullStash().Single().ItemId);

            var sold = Items(shop, "displayBuyerStash").Single();
            int sellPrice = int.Parse(Text(sold, "txtPrice"));
            // A sold item is worth less than its buying price, because the sell multiplier is 0.5.
            Assert.True(sellPrice < price);
            RightClick(sold);
            CampScene.Click(EngineHost.All<ModalConfirmView>().Single(), "btnOk");
            Assert.Equal(cash - price + sellPrice, money.Cash);
            Assert.Empty(s.World.Player.GetInventory().GetFullStash());
            // The sold pilum is listed in the shop again.
            Assert.Equal("PILUM", Text(Items(shop, "displayShop").Single(), "txtItemName"));
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void SlaveLuxuryArtAndFunAreBoughtAtTheirShownPricesWithTheirEffects()
        {
            EngineHost.Reset();
            var s = CampScene.Make();
            var player = s.World.Player;
            player.GetTraits().Humanitas.IncreaseLevelDirectly();
            // 1000 covers every misc purchase, which comes to 192 in total.
            player.GetInventory().Money.ChangeMoney(1000);
            int cash = player.GetInventory().Money.Cash;
            var morale = player.GetCharacter().NonAbilityStats.Morale;
            int basic = morale.BasicMorale;
            int opinion = player.GetOpinions().Troop.GetCurrentXp();
            CampScene.Click(s.View, "openerTrading/btnOpener");
            var trading = EngineHost.All<TradingView>().Single();
            EngineHost.Toggle(trading.transform.Find("tabSelector/tglMisc").GetComponent<Toggle>(), true);
            var misc = EngineHost.All<TradingMiscView>().Single();
            // Each shown price is added before its purchase, so the final cash check proves the
            // shown prices were the prices charged.
            int paid = 0;
            foreach (var (toggle, price) in new[] { ("tglSlaveBuy", "txtPriceSlave"), ("tglLuxury", "txtPriceLuxury"), ("tglArt", "txtPriceArt"),
                ("tglFunSelf", "txtPriceFunSelf"), ("tglFunTroop", "txtPriceFunTroop") })
            {
                paid += int.Parse(Text(misc, price));
                EngineHost.Toggle(misc.transform.Find("selectionMaker/" + toggle).GetComponent<Toggle>(), true);
                CampScene.Click(misc, "btnConfirm");
            }

            Assert.Empty(s.Errors);
            // Prices are raised a tenth by the player's low charisma; troop fun costs its most for 80 men.
            Assert.Equal((55 + 11 + 33 + 5 + 88, cash - paid), (paid, player.GetInventory().Money.Cash));
            // One slave, shown as "1" in the count text, and an art collection value of 30, the
            // art's base price.
            Assert.Equal((1, "1", 30), (player.GetPersonalProperty().Slaves, Text(misc, "txtSlavesCount"), player.GetPersonalProperty().ArtCollectionValue));
            // Luxury 5, art 2 by humanitas level, first fun 6.
            Assert.Equal(basic + 5 + 2 + 6, morale.BasicMorale);
            Assert.Equal(opinion + 7, player.GetOpinions().Troop.GetCurrentXp());
            // After one purchase each, neither fun option can be selected again.
            Assert.False(misc.transform.Find("selectionMaker/tglFunSelf").GetComponent<Toggle>().interactable);
            Assert.False(misc.transform.Find("selectionMaker/tglFunTroop").GetComponent<Toggle>().interactable);
        }
    }
}
