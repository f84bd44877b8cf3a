/*
 * Totals the Splendor of everything a character has on: weapon, shield, three armor pieces and
 * worn ornaments. It works the same way PriceInventory totals Value, and stashed items are left
 * out.
 */
using System.Linq;
using Vellezo.Cent.Items;
using Vellezo.Cent.Characters.Inventory;

namespace Vellezo.Cent.Characters.Inventory.Utilities
{
	public static class SplendorInventory
	{
		public static int TotalSplendor(CharInventory inventory)
		{
			int total = 0;

			var weapon = inventory.Weapon.HeldWeapon;
			var shield = inventory.Shield.HeldShield;
			var helm = inventory.Helmet.WornItem;
			var torso = inventory.TorsoArmor.WornItem;
			var legs = inventory.Leggings.WornItem;
			var ornaments = inventory.Ornaments.WornOrnaments;

			// An empty hand still counts the slot's fallback weapon, while an empty shield or
			// armor slot adds 0.
			total += weapon.Splendor;
			total += shield?.Splendor ?? 0;
			total += ArmorSplendor(helm);
			total += ArmorSplendor(torso);
			total += ArmorSplendor(legs);

			total += ornaments.Sum(wo => wo.Splendor);

			return total;
		}

		static int ArmorSplendor(Vellezo.Cent.Items.Armors.IArmor armor)
		{
			if (armor == null)
				return 0;

			return armor.Splendor;
		}
	}
}
