/*
 * Puts items into a character's inventory and takes them back out of its stashes. Storing is
 * passed on to the matching CharInventory method. Removal goes straight to the stash of the slot
 * that fits the item's kind, so worn or held items are never touched by a Remove call.
 */
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Equipment;
using Vellezo.Cent.Items.Ornaments;
using Vellezo.Cent.Items.Shields;
using Vellezo.Cent.Items.Weapons;

namespace Vellezo.Cent.Characters.Inventory
{
	public class ItemStorerStash : IItemStorer
	{
		CharInventory inventory;

		public ItemStorerStash(CharInventory inventory)
		{
			this.inventory = inventory;
		}

		public void StoreWeapon(IWeapon weapon)
		{
			inventory.StoreWeapon(weapon);
		}

		public void StoreShield(IShield shield)
		{
			inventory.StoreShield(shield);
		}

		public void StoreArmor(IArmor armor)
		{
			inventory.StoreArmor(armor);
		}

		public void StoreOrnament(IOrnament ornament)
		{
			inventory.StoreOrnament(ornament);
		}

		public void RemoveWeapon(IWeapon weapon)
		{
			inventory.Weapon.Stash.RemoveItem(weapon);
		}

		public void RemoveShield(IShield shield)
		{
			inventory.Shield.Stash.RemoveItem(shield);
		}

		/// <summary>
		/// GetSlotForArmor picks among the armor slots, so the piece is removed only from the stash
		/// of the slot it belongs to.
		/// </summary>
		public void RemoveArmor(IArmor armor)
		{
			inventory.GetSlotForArmor(armor).Stash.RemoveItem(armor);
		}

		public void RemoveOrnament(IOrnament ornament)
		{
			inventory.Ornaments.Stash.RemoveItem(ornament);
		}
	}
}
