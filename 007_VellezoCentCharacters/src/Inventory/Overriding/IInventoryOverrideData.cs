/*
 * Selects replacement armors, shield and weapon for an inventory; armors can be several, shield
 * and weapon one each.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.Characters.Inventory.Overriding
{
    public interface IInventoryOverrideData
    {
        IEnumerable<OverrideSelectorArmor> OverrideArmors { get; }
        OverrideSelectorShield OverrideShield { get; }
        OverrideSelectorWeapon OverrideWeapon { get; }
    }
}
