/*
 * Applies a damage reducer and then a multiplier to get final damage, along with the amount armor
 * removed.
 */
using Vellezo.Cent.Common.Utils;

namespace Vellezo.Cent.Combat.Armor
{
    public class FinalDamageCalculator
    {
        private const int MINIMUM_UNPROTECTED_DAMAGE = 1;
        private IDamageReducer damageReducer;


        public FinalDamageCalculator(IDamageReducer damageReducer)
        {
            this.damageReducer = damageReducer;
        }


        public ArmorReducedDamage FinalDamage(int baseDamage, int armorDamageReduction, float multiplier)
        {
            int diffValue = damageReducer.ReducedDamage(baseDamage, armorDamageReduction);

            int finalDamage = MathHelper.AccurateFloor(diffValue * multiplier);

            // Guarantees 1 damage when armor reduced nothing but flooring gave 0. For example, 1
            // damage times 0.5 floors to 0 and becomes 1.
            if (finalDamage == 0 && armorDamageReduction == 0)
            {
                finalDamage = MINIMUM_UNPROTECTED_DAMAGE;
            }

            // The reduction is measured against the unscaled base damage, not the multiplied
            // result.
            return new ArmorReducedDamage(baseDamage - diffValue, finalDamage);
        }
    }
}
