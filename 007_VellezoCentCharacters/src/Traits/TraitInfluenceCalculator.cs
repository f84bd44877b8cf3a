/*
 * Turns the current levels of a TraitSet into a TraitInfluence, one int per trait, using values
 * from ITraitInfluenceConfiguration.
 */
using UnityEngine;

namespace Vellezo.Cent.Characters.Traits
{
    public class TraitInfluenceCalculator
    {
        private ITraitInfluenceConfiguration settings;

        public TraitInfluenceCalculator(ITraitInfluenceConfiguration settings)
        {
            this.settings = settings;
        }

        public TraitInfluence CalculateInfluence(TraitSet traits)
        {
            return new TraitInfluence {
                Valor = ValorInfluence(traits.Valor.GetLevel()),
                Humanitas = HumanitasInfluence(traits.Humanitas.GetLevel()),
                Integrity = IntegrityInfluence(traits.Integrity.GetLevel()),
                Religion = ReligionInfluence(traits.Religion.GetLevel())
            };
        }

        /// <summary>
        /// For example, level 2 with multiplier 3 and basic change 5 gives 6 + 5 = 11, and level -2
        /// gives -11.
        /// </summary>
        int ValorInfluence(int level) => level * settings.ValorMultiplier + BasicChangeByLevel(level);
        /// <summary>
        /// Humanitas runs opposite in sign to the other traits: positive levels lower influence and
        /// negative levels raise it. The absolute value of MildNegativeThreshold bounds the mild
        /// band on both sides.
        /// </summary>
        int HumanitasInfluence(int level)
        {
            if (level > 0)
            {
                // For example, with basic change 5, divisor 2 and threshold -3, level 2 gives -5 -
                // 1 = -6. Level 4 falls outside the band and gives -BasicChangeLowHumanitas + 4.
                if (level <= Mathf.Abs(settings.MildNegativeThreshold))
                    return -settings.BasicChange - (level / settings.TraitDampenerDivisor);
                else
                    return -settings.BasicChangeLowHumanitas + level;
            }
            else if (level < 0)
            {
                // With the same settings, level -2 gives 5 + 2 = 7, and level -5 gives
                // BasicChangeLowHumanitas - 5.
                if (level >= settings.MildNegativeThreshold)
                    return settings.BasicChange + Mathf.Abs(level);
                else
                    return settings.BasicChangeLowHumanitas + level;
            }
            return 0;
        }
        /// <summary>
        /// The result is the level plus the signed basic change; for example, -2 with basic change
        /// 5 gives -7.
        /// </summary>
        int IntegrityInfluence(int level) => level = level + BasicChangeByLevel(level);
        /// <summary>
        /// Integer division truncates toward zero, so level 3 with divisor 2 gives 1 plus the basic
        /// change. A divisor of 0 throws DivideByZeroException.
        /// </summary>
        int ReligionInfluence(int level) => (level / settings.TraitDampenerDivisor) + BasicChangeByLevel(level);
        /// <summary>
        /// Returns the basic change with the level's sign, or 0 at level 0.
        /// </summary>
        int BasicChangeByLevel(int level)
        {
            if (level > 0)
                return settings.BasicChange;
            else if (level < 0)
                return -settings.BasicChange;
            return 0;
        }
    }
}
