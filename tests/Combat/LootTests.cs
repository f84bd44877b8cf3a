/*
 * Checks the loot step after a won combat: usable spoils go to the player's stash, and the rest is
 * scrapped for money that is paid only when the loot screen closes.
 */
using System.Linq;
using Cent.Tests.Items;
using UnityEngine;
using Xunit;

namespace Cent.Tests.Combat
{
    public class LootTests
    {
        [Fact]
        public void AfterACombatWithLootTheUsableSpoilsGoToTheLootersStashAndTheRestIsScrappedForMoney()
        {
            var scene = CombatScene.Make();
            scene.Standalone.With("hasLoot", true);
            scene.Rolls.Always = (90, 10);
            scene.Start();
            var spatha = scene.Enemy().Inventory.Weapon.HeldWeapon;
            // The scrap value expected for the enemy's spatha is half its value, rounded down.
            int scrap = Mathf.FloorToInt(spatha.Value() * 0.5f);
            CombatScene.Click("Close in");
            scene.StrikeUntilOver();
            CombatScene.Click("btnClose");

            Assert.True(EngineHost.RunUntil(() => EngineHost.Screen().Contains("GALEA")));
            EngineHost.Frame();
            var screen = EngineHost.Screen().Split('\n').Select(l => l.Trim()).ToList();
            // The loot screen shows the scrap amount on the line after the looter's name.
            Assert.Equal(scrap.ToString(), screen[screen.IndexOf("Marcus Iunius Brutus") + 1]);
            var inventory = scene.Player.Inventory;
            // Cash is still 100 while the screen is open; the scrap is added once it closes.
            Assert.Equal(100, inventory.Money.Cash);
            CombatScene.Click("btnClose");
            Assert.True(EngineHost.RunUntil(() => scene.Narration.Started == 1));
            Assert.Equal(100 + scrap, inventory.Money.Cash);
            // The galea is stored and the spatha is not, leaving the weapon stash empty.
            Assert.Equal(new[] { "galea" }, inventory.Helmet.Stash.GetItems().Select(i => i.ItemId));
            Assert.Empty(inventory.Weapon.Stash.GetItems());
            Assert.Empty(scene.Errors);
        }
    }
}
