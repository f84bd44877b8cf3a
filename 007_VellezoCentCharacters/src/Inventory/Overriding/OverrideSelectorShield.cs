/*
 * Weighted list of shields that can replace a character's shield, kept as an editor asset.
 * PopulateProportion turns each entry into a ProportionValue of its weight and shield, in list
 * order, for the base OverrideSelector.
 */
using UnityEngine;
using System.Collections.Generic;

using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Shields;

namespace Vellezo.Cent.Characters.Inventory.Overriding
{
	[CreateAssetMenu(fileName = "Override Selector Shield", menuName = "Cent/Inventory/Override/Selector Shield")]
	public class OverrideSelectorShield : OverrideSelector<IShieldData>
	{
		[SerializeField]
		List<PossibleOverriderShield> shields;

		protected override List<ProportionValue<IShieldData>> PopulateProportion()
		{
			var retVal = new List<ProportionValue<IShieldData>>();

			// Weights are passed as set in the editor; no normalizing is done here.
			foreach (var shield in shields)
			{
				retVal.Add(ProportionValue.Create(shield.ChanceWeight, shield.Shield));
			}

			return retVal;
		}
	}
}
