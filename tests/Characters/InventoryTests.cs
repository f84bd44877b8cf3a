/*
 * Checks a legionary's inventory: items moving between the stash and worn slots, the quickness
 * penalty of worn gear, the weapon restriction, and the suspension tracker that strips and returns
 * equipment and lost shields. Each test resets the engine host and builds a fresh legionary. The
 * assertions rely on its starting kit of gladius, scutum and lorica.
 */
using System.Linq;
using Cent.Tests.Items;
using UnityEngine;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Common.Broadcasters;
using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Weapons;
using Xunit;

namespace Cent.Tests.Characters
{
    public class InventoryTests
    {
        /// <summary>
        /// Builds the tracker with the given broadcaster as its game-abandoned signal, so a test
        /// can fire that signal itself.
        /// </summary>
        private static EqSuspensionTracker Tracker(SignalBroadcaster abandoned) => EngineHost.Asset<EqSuspensionTracker>(t => t.With("gameAbandonedBroadcaster", abandoned));

        [Fact]
        public void ItemsEquippedAndStoredMoveBetweenSlotAndStashWithTheirPenaltiesUnderTheRestrictionAndSuspension()
        {
            EngineHost.Reset();
            var character = CharacterTests.Legionary().character;
            var inventory = character.Inventory;
            var factory = ItemAssets.Factory();
            // A torso armor with a quickness value of 1, later worn in place of the lorica.
            IArmor hamata = factory.MakeArmor(ItemAssets.Armor("hamata", ItemType.TorsoArmor, 2, quickness: 1));

            hamata.StoreItem(new ItemStorerStash(inventory));
            Assert.Equal(new[] { "hamata" }, inventory.GetFullStash().Select(i => i.ItemId));
            // Equipping from the stash swaps places: hamata goes on, and the lorica it replaced
            // becomes the only stashed item.
            Assert.True(hamata.EquipItem(new ItemEquipperSlot(inventory)));
            Assert.Equal(("hamata", "lorica"), (inventory.TorsoArmor.WornItem.ItemId, inventory.GetFullStash().Single().ItemId));
            // With hamata, scutum and gladius the legionary's quickness is 47; with everything
            // removed it is 50, as the suspension check below shows.
            Assert.Equal((47, 50), (character.EffectiveAttributes.Quickness, character.EffectiveAttributes.Endurance));

            inventory.SetRestriction(EngineHost.Asset<EqRestriction>(r => r.With("restrictedWeapons", new[] { WeaponSkillType.ShortSword })));
            // Under the restriction a polearm is refused, while the gladius and shield already
            // held still pass.
            Assert.False(inventory.IsAllowed(factory.MakeWeapon(ItemAssets.Weapon("hasta", WeaponSkillType.Polearm))));
            Assert.True(inventory.IsAllowed(inventory.Weapon.HeldWeapon) && inventory.IsAllowed(inventory.Shield.HeldShield));

            var tracker = Tracker(EngineHost.Asset<SignalBroadcaster>());
            int changes = 0;
            tracker.EqSuspensionChanged += (s, e) => changes++;
            tracker.SuspendEq(character.Id, inventory);
            // Suspension leaves a weapon whose IsReal is false instead of null, empties the armor
            // and shield slots, and lifts quickness back to 50.
            Assert.Equal((false, null, null, 50, true), (inventory.Weapon.HeldWeapon.IsReal, inventory.TorsoArmor.WornItem, inventory.Shield.HeldShield,
                character.EffectiveAttributes.Quickness, tracker.IsCharacterEqSuspended(character.Id)));
            tracker.RestoreEq(character.Id, inventory);
            // Restoring puts the same three items back, and the tracker has raised its event
            // twice, once for each call; the stash still holds only the lorica.
            Assert.Equal(("gladius", "hamata", "scutum", 47, 2), (inventory.Weapon.HeldWeapon.ItemId, inventory.TorsoArmor.WornItem.ItemId,
                inventory.Shield.HeldShield.ItemId, character.EffectiveAttributes.Quickness, changes));
            Assert.Equal(new[] { "lorica" }, inventory.GetFullStash().Select(i => i.ItemId));
        }

        [Fact]
        public void SlotsRefuseOtherItemTypesAndSwappedItemsGoToTheStash()
        {
            EngineHost.Reset();
            var inventory = CharacterTests.Legionary().character.Inventory;
            var factory = ItemAssets.Factory();
            // A slot refuses an item of another type, here the torso armor offered to the helmet.
            Assert.False(inventory.Helmet.Wear(inventory.TorsoArmor.WornItem));

            inventory.HoldShield(factory.MakeShield(ItemAssets.Shield("parma", 0)));
            // Holding a new shield sends the scutum to the stash, while discarding the weapon
            // leaves a placeholder and stores nothing, so the gladius is gone.
            inventory.Weapon.DiscardCurrent();
            Assert.Equal(("parma", false), (inventory.Shield.HeldShield.ItemId, inventory.Weapon.HeldWeapon.IsReal));
            Assert.Equal(new[] { "scutum" }, inventory.GetFullStash().Select(i => i.ItemId));
            Assert.False(inventory.HasWeapon("gladius", true));
        }

        [Fact]
        public void ALostShieldComesBackAndAnAbandonedGameForgetsSuspendedEquipment()
        {
            EngineHost.Reset();
            var character = CharacterTests.Legionary().character;
            var abandoned = EngineHost.Asset<SignalBroadcaster>();
            var tracker = Tracker(abandoned);
            tracker.LoseShield(character.Id, character.Inventory);
            // Losing the shield empties its slot without changing quickness 47; restoring it gives
            // 46 and clears the lost flag.
            Assert.Equal((null, 47, true), (character.Inventory.Shield.HeldShield, character.EffectiveAttributes.Quickness, tracker.IsCharacterShieldLost(character.Id)));
            tracker.RestoreShield(character.Id, character.Inventory);
            Assert.Equal((46, false), (character.EffectiveAttributes.Quickness, tracker.IsCharacterShieldLost(character.Id)));

            tracker.SuspendEq(character.Id, character.Inventory);
            tracker.SuspendEqCentury(character.Inventory);
            // Firing the abandoned-game signal clears both the character's and the century's
            // suspension.
            abandoned.OnSignal();
            Assert.Equal((false, false), (tracker.IsCharacterEqSuspended(character.Id), tracker.IsCenturyEqSuspended()));
        }
    }
}
