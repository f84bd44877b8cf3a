/*
 * Tests the inventory-selection screen. In the first test the player has a hamata in his stash
 * while wearing a lorica. The screen is opened through its sub-view opener and wired by the
 * selection factory, and a right-click on the one selectable item swaps the two armours. Switching
 * to the troop toggle then lists the century's people. The second test checks that a legionary tab
 * set to start with its first toggle on reports the first legionary it is populated with.
 */
using System.Linq;
using Cent.Tests.Battle;
using Cent.Tests.Items;
using Cent.Tests.Shared;
using UnityEngine;
using UnityEngine.UI;
using Vellezo.Cent.CharacterSuperstructure.Inventory.Selection;
using Vellezo.Cent.CharacterSuperstructure.UI.Entities;
using Vellezo.Cent.CharacterSuperstructure.UI.Inventory.Selection;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Items;
using Xunit;

namespace Cent.Tests.CharacterSuperstructure
{
    public class InventorySelectionTests
    {
        [Fact]
        public void AStashedArmourIsWornAndTheOldOneGoesToTheStashAndTheCenturyPeopleAreListed()
        {
            EngineHost.Reset();
            var w = GameWorld.Make();
            var items = Wire.Asset<ItemFactory>();
            var player = w.Player.GetCharacter().Inventory;
            // Only the hamata is stored, so the selectable item found later is expected to be the
            // only one and is taken with Single.
            player.StoreArmor(items.MakeArmor(w.Items.GetArmor("hamata")));
            var prefab = Scene.Prefab<InventorySelectionView>();
            // The player and troop toggles are set up on the prefab's tab before the view is made
            // from that prefab.
            Scene.Group(Scene.Find<Component>(prefab, "inventorySelectionTab"), "tglPlayer", "tglTroop");
            Scene.Find<Toggle>(prefab, "tglShowAll").With("m_IsOn", true);
            // The opener returns the view as its base type, so the cast is needed to pass it to
            // the factory.
            var view = (InventorySelectionView)Scene.Make<SubViewOpenerInventorySelection>(o => o.With("viewInventoryPrefab", prefab)).OpenInventorySelection();
            Wire.Asset<InventorySelectionFactory>().MakeController(view);
            Assert.Contains("|Gaius Vellius Rufus|", Scene.Shown());

            // Reuses the trading tests' right-click to act as the player would on the stashed
            // item.
            Camp.TradingTests.RightClick(view.GetComponentsInChildren<SelectableItem>().Single());
            Assert.Equal("hamata", player.TorsoArmor.WornItem.ItemId);
            // The displaced lorica must end up as the stash's single item.
            Assert.Equal("lorica", player.GetFullStash().Single().ItemId);

            EngineHost.Toggle(Scene.Find<Toggle>(view, "tglTroop"), true);
            Assert.Contains("|Marcus Petronius|", Scene.Shown());
        }

        [Fact]
        public void ATabThatStartsWithItsFirstToggleOnSelectsTheFirstLegionaryWhenPopulated()
        {
            EngineHost.Reset();
            var tab = Scene.Make<LegionarySelectionTab>(t => t.With("setFirstToggleOn", true));
            long selected = 0;
            tab.LegionarySelected += (s, id) => selected = id;
            // The two legionaries carry ids 4 and 5. Populating alone, with no click, must report
            // id 4.
            tab.Populate(new[] { new CharacterLabelData(4, "Marcus Petronius"), new CharacterLabelData(5, "Lucius Vorenus") });
            Assert.Equal(4, selected);
        }
    }
}
