/*
 * Weighted list of armor pieces that can replace a character's armor, kept as an editor asset.
 * PopulateProportion turns each entry into a ProportionValue of its weight and armor, in list
 * order, for the base OverrideSelector to pick from.
 */
using UnityEngine;
using System.Collections.Generic;

using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Weapons;
using Vellezo.Cent.Characters.Inventory;

namespace Vellezo.Cent.Characters.Inventory.Overriding
{
	[CreateAssetMenu(fileName = "Override Selector Armor", menuName = "Cent/Inventory/Override/Selector Armor")]
	public class OverrideSelectorArmor : OverrideSelector<IArmorData>
	{
		[SerializeField]
		List<PossibleOverriderArmor> armors;

		protected override List<ProportionValue<IArmorData>> PopulateProportion()
		{
			var retVal = new List<ProportionValue<IArmorData>>();

			// Weights go in as set in the editor, with no normalizing here; entries weighted 1 and
			// 3 become the pairs (1, first armor) and (3, second armor).
			foreach (var armor in armors)
			{
				retVal.Add(ProportionValue.Create(armor.ChanceWeight, armor.Armor));
			}

			return retVal;
		}
	}
}
