/*
 * Weighted list of weapons that can replace a character's weapon, kept as an editor asset.
 * PopulateProportion turns each entry into a ProportionValue of its weight and weapon, in list
 * order, for the base OverrideSelector.
 */
using UnityEngine;
using System.Collections.Generic;

using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Items.Weapons;

namespace Vellezo.Cent.Characters.Inventory.Overriding
{
	[CreateAssetMenu(fileName = "Override Selector Weapon", menuName = "Cent/Inventory/Override/Selector Weapon")]
	public class OverrideSelectorWeapon : OverrideSelector<IWeaponData>
	{
		[SerializeField]
		List<PossibleOverriderWeapon> weapons;

		protected override List<ProportionValue<IWeaponData>> PopulateProportion()
		{
			var retVal = new List<ProportionValue<IWeaponData>>();

			// Weights are passed as set in the editor, unnormalized.
			foreach (var weapon in weapons)
			{
				retVal.Add(ProportionValue.Create(weapon.ChanceWeight, weapon.Weapon));
			}

			return retVal;
		}
	}
}
