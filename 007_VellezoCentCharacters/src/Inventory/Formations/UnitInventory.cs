/*
 * Answers a formation's questions about one shared loadout by wrapping a single CharInventory that
 * holds the unit's typical equipment. It hands back the item in each slot and totals the formation
 * kill protection of the worn armor.
 */
using UnityEngine;
using Vellezo.Cent.Items;
using Vellezo.Cent.Characters.Inventory;

namespace Vellezo.Cent.Characters.Inventory.Formations
{
	public class UnitInventory
	{
		readonly CharInventory typicalEquipment;

		public UnitInventory(CharInventory typicalEquipment)
		{
			this.typicalEquipment = typicalEquipment;
		}

		public CharInventory TypicalEquipment { get { return typicalEquipment; } }

		public Items.Weapons.IWeapon GetWeapon()
		{
			return typicalEquipment.Weapon.HeldWeapon;
		}
		public Items.Shields.IShield GetShield()
		{
			return typicalEquipment.Shield.HeldShield;
		}
		public Items.Armors.IArmor GetTorsoArmor()
		{
			return typicalEquipment.TorsoArmor.WornItem;
		}
		public Items.Armors.IArmor GetHelmet()
		{
			return typicalEquipment.Helmet.WornItem;
		}
		public Items.Armors.IArmor GetLeggings()
		{
			return typicalEquipment.Leggings.WornItem;
		}

		/// <summary>
		/// Sums KillProtection from the FormationValues of the three armor pieces; torso 3, no
		/// helmet and leggings 1 give 4.
		/// </summary>
		public int OverallArmorProtection()
		{
			int torsoProtection = ArmorPieceProtection(GetTorsoArmor());
			int helmetProtection = ArmorPieceProtection(GetHelmet());
			int leggingsProtection = ArmorPieceProtection(GetLeggings());

			return torsoProtection + helmetProtection + leggingsProtection;
		}

		/// <summary>
		/// A null piece means the slot is empty and counts as 0 rather than failing.
		/// </summary>
		int ArmorPieceProtection(Items.Armors.IArmor piece)
		{
			if (piece == null)
			{
				return 0;
			}

			return piece.FormationValues.KillProtection;
		}
	}
}
