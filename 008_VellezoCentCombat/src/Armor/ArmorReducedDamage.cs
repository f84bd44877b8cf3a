/*
 * Mutable pair holding how much armor took off a hit and the damage that remains, as filled in by
 * FinalDamageCalculator.
 */
namespace Vellezo.Cent.Combat.Armor
{
    public class ArmorReducedDamage
    {
        private int effectiveReduction;

        private int effectiveDamage;


        public ArmorReducedDamage(int effectiveReduction, int effectiveDamage)
        {
            EffectiveReduction = effectiveReduction;
            EffectiveDamage = effectiveDamage;
        }


        /// <summary>
        /// FinalDamageCalculator stores base damage minus the reducer's output here, before any
        /// multiplier is applied.
        /// </summary>
        public int EffectiveReduction
        {
            get => effectiveReduction;
            set => effectiveReduction = value;
        }


        public int EffectiveDamage
        {
            get => effectiveDamage;
            set => effectiveDamage = value;
        }
    }
}
