/*
 * Takes a character's worn armor, weapon and shield off into private fields and later puts them
 * back on. PutAside copies each slot's current item into the matching field, then discards it from
 * the slot. Restore equips each saved item again through CharInventory, removes the armor and
 * weapon from their stash, and clears the field; if nothing was saved, it empties the slot
 * instead. ClearAll forgets the saved items without touching the inventory. Ornaments and money
 * are not part of this exchange.
 */
using Vellezo.Cent.Characters.Inventory.Slots;
using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Shields;
using Vellezo.Cent.Items.Weapons;

namespace Vellezo.Cent.Characters.Inventory 
{
	public class AsideEquipment : IAsideEquipment 
	{
		private IArmor helmet;

		private IArmor torsoArmor;

		private IArmor leggings;

		private IWeapon weapon;

		private IShield shield;

		public void PutAside(CharInventory inv) 
		{
			// Calling PutAside twice without a Restore in between overwrites the saved fields with
			// whatever the slots hold at the second call.
			PutAside(ref helmet, inv.Helmet);
			PutAside(ref torsoArmor, inv.TorsoArmor);
			PutAside(ref leggings, inv.Leggings);
			PutAside(ref weapon, inv.Weapon);
			PutAside(ref shield, inv.Shield);
		}

		public void Restore(CharInventory inv) 
		{
			GetBack(ref helmet, inv, inv.Helmet);
			GetBack(ref torsoArmor, inv, inv.TorsoArmor);
			GetBack(ref leggings, inv, inv.Leggings);
			GetBack(ref weapon, inv, inv.Weapon);
			GetBack(ref shield, inv, inv.Shield);
		}

		public void ClearAll() {
			helmet = null;
			torsoArmor = null;
			leggings = null;
			weapon = null;
			shield = null;
		}

		#region Private methods

		private void PutAside(ref IArmor asideSlot, ArmorSlot slot) 
		{
			asideSlot = slot.WornItem;
			slot.DiscardCurrent();
		}

		private void PutAside(ref IWeapon asideWeapon, WeaponSlot slot) 
		{
			asideWeapon = slot.HeldWeapon;
			slot.DiscardCurrent();
		}

		private void PutAside(ref IShield asideShield, ShieldSlot slot) 
		{
			asideShield = slot.HeldShield;
			slot.DiscardCurrent();
		}


		private void GetBack(ref IArmor asideField, CharInventory inv, ArmorSlot slot) 
		{
			if(GetBackNotEmpty(asideField, slot)) {
				inv.WearArmor(asideField); // No need to remove anything first
				slot.Stash.RemoveItem(asideField); // Remove from stash after adding it back to inventory
				// Clearing the field makes a second Restore take the empty branch, so it discards
				// the slot instead of equipping the same item again.
				asideField = null;
			}
		}

		private void GetBack(ref IWeapon asideField, CharInventory inv, WeaponSlot slot) 
		{
			if(GetBackNotEmpty(asideField, slot)) {
				inv.WieldWeapon(asideField);
				slot.Stash.RemoveItem(asideField);
				asideField = null;
			}
		}

		private void GetBack(ref IShield asideField, CharInventory inv, ShieldSlot slot) 
		{
			if(GetBackNotEmpty(asideField, slot)) {
				inv.HoldShield(asideField);
				asideField = null;
			}
		}

		/// <summary>
		/// Restore uses this to make the slot match an empty saved state: anything equipped in the
		/// meantime is discarded, and the caller skips re-equipping.
		/// </summary>
		private bool GetBackNotEmpty(Items.IItem asideField, Slots.Slot slot) 
		{
			if(asideField == null) {
				slot.DiscardCurrent();
				return false;
			}

			return true;
		}
		#endregion
	}
}
