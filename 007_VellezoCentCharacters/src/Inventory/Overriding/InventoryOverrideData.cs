/*
 * Editor asset, made from the Cent/Inventory/Override menu, that lists the selectors
 * InventoryOverrideProducer rolls: one for the weapon, one for the shield and any number for armor
 * pieces. If the weapon or shield field is left empty, the producer gives null for that item.
 */
using UnityEngine;
using System.Collections.Generic;
using Vellezo.Cent.Items.Weapons;
using Vellezo.Cent.Items.Shields;

namespace Vellezo.Cent.Characters.Inventory.Overriding
{
	[CreateAssetMenu(fileName = "Inventory Override", menuName = "Cent/Inventory/Override/Full Inventory")]
	public class InventoryOverrideData : ScriptableObject, IInventoryOverrideData
	{
		[SerializeField]
		OverrideSelectorWeapon overrideWeapon;

		[SerializeField]
		OverrideSelectorShield overrideShield;

		[SerializeField]
		List<OverrideSelectorArmor> overrideArmors;

		public OverrideSelectorWeapon OverrideWeapon { get { return overrideWeapon; } }
		public OverrideSelectorShield OverrideShield { get { return overrideShield; } }
		public IEnumerable<OverrideSelectorArmor> OverrideArmors { get { return overrideArmors; } }
	}
}
