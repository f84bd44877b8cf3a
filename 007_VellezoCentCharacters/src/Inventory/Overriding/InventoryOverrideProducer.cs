/*
 * Turns an override asset into inventory init data, building a fresh InventoryInitDataPlain on
 * each call. The weapon and shield selectors each give one item or null. Each armor selector adds
 * its piece only when it yields one.
 */
using System.Collections.Generic;

using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Shields;
using Vellezo.Cent.Items.Weapons;
using Vellezo.Cent.Characters.Inventory;

namespace Vellezo.Cent.Characters.Inventory.Overriding
{
	public class InventoryOverrideProducer
	{
		IInventoryOverrideData overrideData;

		public InventoryOverrideProducer(IInventoryOverrideData overrideData)
		{
			this.overrideData = overrideData;
		}

		public IInventoryInitData ProduceOverridingData()
		{
			InventoryInitDataPlain initData = new InventoryInitDataPlain();

			// The ?. leaves HeldWeapon null when no weapon selector is set, the same as when the
			// selector returns null.
			IWeaponData weapon = overrideData.OverrideWeapon?.OverrideAttempt();
			initData.HeldWeapon = weapon;

			IShieldData shield = overrideData.OverrideShield?.OverrideAttempt();
			initData.HeldShield = shield;

			List<IArmorData> armors = new List<IArmorData>();
			foreach (var overrideSelectorArmor in overrideData.OverrideArmors)
			{
				IArmorData armor = overrideSelectorArmor.OverrideAttempt();

				// Null results are skipped, so three armor selectors of which one gives nothing
				// leave two pieces in WornArmorPieces.
				if (armor != null)
				{
					armors.Add(armor);
				}
			}

			initData.WornArmorPieces = armors;

			return initData;
		}
	}
}
