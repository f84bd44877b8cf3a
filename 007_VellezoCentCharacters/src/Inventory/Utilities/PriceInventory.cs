/*
 * Adds up the Value of everything a character has on: held weapon and shield, the three armor
 * pieces and all worn ornaments. Stashed items don't count.
 */
using System.Linq;
using Vellezo.Cent.Items;
using Vellezo.Cent.Characters.Inventory;

namespace Vellezo.Cent.Characters.Inventory.Utilities
{
	public static class PriceInventory
	{
		public static int TotalPrice(CharInventory inventory)
		{
			int total = 0;

			var weapon = inventory.Weapon.HeldWeapon;
			var shield = inventory.Shield.HeldShield;
			var helm = inventory.Helmet.WornItem;
			var torso = inventory.TorsoArmor.WornItem;
			var legs = inventory.Leggings.WornItem;
			var ornaments = inventory.Ornaments.WornOrnaments;

			// HeldWeapon gives the slot's fallback weapon for an empty hand, so that weapon's
			// value counts. An empty shield or armor slot adds 0.
			total += weapon.Value();
			total += shield?.Value() ?? 0;
			total += ArmorPrice(helm);
			total += ArmorPrice(torso);
			total += ArmorPrice(legs);

			total += ornaments.Sum(wo => wo.Value());

			return total;
		}

		static int ArmorPrice(Vellezo.Cent.Items.Armors.IArmor armor)
		{
			if (armor == null)
				return 0;

			return armor.Value();
		}
	}
}
