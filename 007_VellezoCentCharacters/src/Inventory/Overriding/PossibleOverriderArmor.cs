/*
 * One editor row of an armor selector: a chance weight paired with an ArmorData asset, exposed as
 * IArmorData.
 */
using UnityEngine;

using Vellezo.Cent.Items.Armors;

namespace Vellezo.Cent.Characters.Inventory.Overriding
{
	[System.Serializable]
	public class PossibleOverriderArmor
	{
		[SerializeField]
		float chanceWeight;

		[SerializeField]
		ArmorData armor;
		public float ChanceWeight { get { return chanceWeight; } }
		public IArmorData Armor { get { return armor; } }
	}
}
