/*
 * One editor row of a weapon selector: a chance weight and a WeaponData asset, which the Weapon
 * property hands out as IWeaponData.
 */
using UnityEngine;

using Vellezo.Cent.Items.Weapons;
using Vellezo.Cent.Items.Utils;

namespace Vellezo.Cent.Characters.Inventory.Overriding
{
	[System.Serializable]
	public class PossibleOverriderWeapon
	{
		[SerializeField]
		float chanceWeight;

		[SerializeField]
		WeaponData weapon;
		public float ChanceWeight { get { return chanceWeight; } }
		public IWeaponData Weapon { get { return weapon; } }
	}
}
