/*
 * Lists the weapon skill types, shield types, armor permission types and ornament types a
 * character may not use; the collections are read-only through this interface.
 */
using System.Collections.Generic;
using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Ornaments;
using Vellezo.Cent.Items.Shields;
using Vellezo.Cent.Items.Weapons;

namespace Vellezo.Cent.Characters.Inventory
{
    public interface IEqRestriction
    {
        IReadOnlyCollection<WeaponSkillType> RestrictedWeapons { get; }
        IReadOnlyCollection<ShieldType> RestrictedShields { get; }
        IReadOnlyCollection<ArmorPermissionType> RestrictedArmors { get; }
        IReadOnlyCollection<OrnamentType> RestrictedOrnaments { get; }
    }
}
