/*
 * Rolls damage between a melee or ranged weapon's DamageMin and DamageMax using the supplied
 * IRandom. The two overloads differ only in where the bounds come from.
 */
using Vellezo.Cent.Combat.RangedHit;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Items.Weapons;

namespace Vellezo.Cent.Combat.Actions.Utilities
{
    public static class DamageRoller
    {
        public static int RollDamage(IWeapon weapon, IRandom random)
        {
            return random.RollInterval(weapon.DamageMin, weapon.DamageMax);
        }

        public static int RollDamage(IRangedWeaponData rangedWeapon, IRandom random)
        {
            return random.RollInterval(rangedWeapon.DamageMin, rangedWeapon.DamageMax);
        }
    }
}
