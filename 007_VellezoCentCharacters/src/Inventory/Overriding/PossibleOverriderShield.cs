/*
 * One editor row of a shield selector: a chance weight and a ShieldData asset, which the Shield
 * property hands out as IShieldData.
 */
using UnityEngine;

using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Shields;
using Vellezo.Cent.Items.Utils;

namespace Vellezo.Cent.Characters.Inventory.Overriding
{
	[System.Serializable]
	public class PossibleOverriderShield
	{
		[SerializeField]
		float chanceWeight;

		[SerializeField]
		ShieldData shield;
		public float ChanceWeight { get { return chanceWeight; } }
		public IShieldData Shield { get { return shield; } }
	}
}
