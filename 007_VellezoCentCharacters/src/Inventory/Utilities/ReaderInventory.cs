/*
 * Reads a character's slots as item id strings: the id of what is worn or held, and the ids in
 * each stash in stash order. Stash lists pass to ItemUtils.ExtractIds as
 * IReadOnlyCollection<IItem> through interface covariance.
 */
using System.Collections.Generic;
using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Ornaments;
using Vellezo.Cent.Items.Shields;
using Vellezo.Cent.Items.Utils;
using Vellezo.Cent.Items.Weapons;
using Vellezo.Cent.Characters.Inventory.Slots;

namespace Vellezo.Cent.Characters.Inventory.Utilities
{
	public static class ReaderInventory
	{
		/// <summary>
		/// An empty armor slot gives an empty string. By contrast, GetShieldId gives null for no
		/// shield, and GetWeaponId gives the fallback weapon's id for an empty hand.
		/// </summary>
		public static string GetArmorId(ArmorSlot slot)
		{
			return slot.WornItem?.ItemId ?? string.Empty;
		}

		public static string GetWeaponId(WeaponSlot slot)
		{
			return slot.HeldWeapon.ItemId;
		}

		public static string GetShieldId(ShieldSlot slot)
		{
			return slot.HeldShield?.ItemId;
		}

		public static IReadOnlyCollection<string> GetOrnamentIds(OrnamentsSlot slot)
		{
			List<string> ids = new List<string>();

			// Ids come in the order the ornaments were put on, since Wear appends to the list.
			foreach (var ornament in slot.WornOrnaments)
			{
				ids.Add(ornament.ItemId);
			}

			return ids;
		}

		public static IReadOnlyCollection<string> GetArmorStashIds(ArmorSlot slot)
		{
			return GetIds(slot.Stash.GetItems());
		}

		public static IReadOnlyCollection<string> GetWeaponStashIds(WeaponSlot slot)
		{
			return GetIds(slot.Stash.GetItems());
		}

		public static IReadOnlyCollection<string> GetShieldStashIds(ShieldSlot slot)
		{
			return GetIds(slot.Stash.GetItems());
		}

		public static IReadOnlyCollection<string> GetOrnamentStashIds(OrnamentsSlot slot)
		{
			return GetIds(slot.Stash.GetItems());
		}

		static IReadOnlyCollection<string> GetIds(IReadOnlyCollection<IItem> items)
		{
			return ItemUtils.ExtractIds(items);
		}
	}
}
