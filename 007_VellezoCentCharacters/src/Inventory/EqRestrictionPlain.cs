/*
 * Provides an IEqRestriction built in code rather than from an asset. The constructor stores the
 * four collection references as given, with no copy, behind properties whose setters are private.
 * The restriction therefore cannot be swapped after construction, but whoever holds the original
 * collection objects can still change their contents.
 */
using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Ornaments;
using Vellezo.Cent.Items.Shields;
using Vellezo.Cent.Items.Weapons;
using System.Collections.Generic;

namespace Vellezo.Cent.Characters.Inventory
{
    public class EqRestrictionPlain : IEqRestriction
    {
        public EqRestrictionPlain(IReadOnlyCollection<WeaponSkillType> restrictedWeapons, IReadOnlyCollection<ShieldType> restrictedShields, IReadOnlyCollection<ArmorPermissionType> restrictedArmors, IReadOnlyCollection<OrnamentType> restrictedOrnaments)
        {
            RestrictedWeapons = restrictedWeapons;
            RestrictedShields = restrictedShields;
            RestrictedArmors = restrictedArmors;
            RestrictedOrnaments = restrictedOrnaments;
        }
        public IReadOnlyCollection<WeaponSkillType> RestrictedWeapons { get; private set; }

        public IReadOnlyCollection<ShieldType> RestrictedShields { get; private set; }

        public IReadOnlyCollection<ArmorPermissionType> RestrictedArmors { get; private set; }

        public IReadOnlyCollection<OrnamentType> RestrictedOrnaments { get; private set; }
    }
}
