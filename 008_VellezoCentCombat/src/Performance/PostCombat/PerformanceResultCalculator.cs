/*
 * Turns performance numbers into post-combat outcomes using the configured tables. Consequence
 * picks the tier that a readable score reaches, with the neutral consequence for zero or when no
 * tier matches. Valor rates the opponent by summed skill, attribute and equipment bonuses. It then
 * scales that sum by a slope percentage, floors it at zero and takes the share matching the health
 * percentage of damage dealt. The formation overload then cuts the result by a configured
 * reduction that depends on the attack-versus-defense margin. FormationDamageForKill gives the
 * configured damage only when a kill happened.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.Inventory.Utilities;
using Vellezo.Cent.Combat.Actions.Utilities;
using Vellezo.Cent.Combat.Formation.Engagement.Individual;
using Vellezo.Cent.Combat.Performance;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Utils;
using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.Combat.Performance.PostCombat
{
    public class PerformanceResultCalculator
    {
        private IPerformanceResultConfiguration settings;

        public PerformanceResultCalculator(IPerformanceResultConfiguration settings)
        {
            this.settings = settings;
        }

        public PerformanceResultConsequence Consequence(int score)
        {
            PerformanceResultConsequence result;
            if (score > 0)
            {
                // Picks the highest tier at or below the score. With tiers 5, 10 and 20, a score
                // of 12 selects 10.
                result = settings.PositiveConsequences
                    .Where(c => c.ScoreRequirement <= score)
                    .OrderByDescending(c => c.ScoreRequirement)
                    .FirstOrDefault();
            }
            else if (score < 0)
            {
                // Picks the most negative tier the score still reaches. With tiers -5, -10 and
                // -20, a score of -12 passes -5 and -10 and selects -10.
                result = settings.NegativeConsequences
                    .Where(c => c.ScoreRequirement >= score)
                    .OrderBy(c => c.ScoreRequirement)
                    .FirstOrDefault();
            }
            else
            {
                result = settings.NeutralConsequence;
            }
            // Also covers an empty tier list or a score short of every tier.
            return result ?? settings.NeutralConsequence;
        }

        public int FormationDamageForKill(bool isKill)
        {
            if (!isKill)
            {
                return 0;
            }
            return settings.FormationDamagePerKill;
        }

        public int Valor(Character opponent, float healthDamagePercentage, int slopeForOpponent)
        {
            return MathHelper.AccurateFloor(ValorRaw(opponent, healthDamagePercentage, slopeForOpponent));
        }

        public int Valor(Character opponent, int opponentFormationDefense, int performerFormationAttack, float healthDamagePercentage, int slopeForOpponent)
        {
            var valor = ValorRaw(opponent, healthDamagePercentage, slopeForOpponent);
            // For example, basic 50 and benefit 5 with attack 4 against defense 2 give a reduction
            // of 50 + 5 * 2 = 60, leaving 40 percent.
            var formationReduction = settings.FormationBasicValorReduction + settings.FormationBenefitValorReduction * (performerFormationAttack - opponentFormationDefense);
            // A negative reduction, possible when defense exceeds attack, leaves valor unscaled
            // rather than raising it.
            var formationVariationFactor = (formationReduction < 0) ? 1 : MathHelper.PercentageToUnitInterval(100 - formationReduction);
            return MathHelper.AccurateFloor(valor * formationVariationFactor);
        }

        private float ValorRaw(Character opponent, float healthDamagePercentage, int slopeForOpponent)
        {
            var valor = ValorBySkills(opponent);
            valor += ValorByAttributes(opponent.Attributes);
            valor += ValorByEq(opponent.Inventory);
            if (slopeForOpponent != 0)
            {
                // For example, slope 2 with 10 per slope leaves 80 percent of the valor. A slope
                // of 0 skips this step.
                var percentageChange = 100 - (slopeForOpponent * settings.ValorSettings.PercentageBySlope);
                valor = MathHelper.MultiplyAndAccurateFloor(valor, MathHelper.PercentageToUnitInterval(percentageChange));
            }
            // The clamp runs after the slope step, so a negative attribute valor cannot produce
            // negative totals.
            valor = Mathf.Max(0, valor); //no negative Valor
            // Scales by damage share. For example, valor 30 with 50 percent health damage gives
            // 15.
            return (valor * healthDamagePercentage) / 100;
        }

        private int ValorBySkills(Character opponent)
        {
            var offSke = CombatValuesRetriever.GetWeaponSkill(opponent);
            var defSke = CombatValuesRetriever.GetDefenseSkill(opponent);
            // The opponent is rated on the mean of its weapon and defense skills.
            var skeVal = (offSke + defSke) / 2;

            return SelectBonuses(settings.ValorSettings.SkillBonuses, skeVal);
        }

        private int ValorByEq(CharInventory opponentEquipment)
        {
            var price = PriceInventory.TotalPrice(opponentEquipment);
            return SelectBonuses(settings.ValorSettings.EquipmentBonuses, price);
        }

        private int ValorByAttributes(IAttributeSet opponentAttributes)
        {
            var valor = 0;
            var valConf = settings.ValorSettings.AttributeSettings;
            var attMath = new AttributesMath(opponentAttributes);
            var attAvr = attMath.Average();
            MinMaxInt irreleRange = valConf.IrrelevantAverageRange;
            // Averages inside the irrelevant range add nothing. Outside it, the distance to the
            // nearest bound counts, negative below. For example, with a range of 8 to 12, an
            // average of 15 gives 3 and an average of 5 gives -3.
            if (attAvr > irreleRange.Max)
            {
                valor = attAvr - irreleRange.Max;
            }
            else if (attAvr < irreleRange.Min)
            {
                valor = attAvr - irreleRange.Min;
            }

            // A bonus is added per attribute at or above each threshold, so one attribute can
            // count in both counts.
            var highCount = attMath.CountAtLeast(valConf.HighBonusThreshold);
            var valorBon = valConf.HighBonus * highCount;
            var highestCount = attMath.CountAtLeast(valConf.HighestBonusThreshold);
            valorBon += valConf.HighBonus * highestCount;

            return valor + valorBon;
        }

        private int SelectBonuses(System.Collections.Generic.IReadOnlyCollection<ValorBonus> bonusList, int opponentValue)
        {
            // Bonuses are cumulative, not the single best tier. For example, thresholds 10 (+2)
            // and 20 (+3) with a value of 25 give 5.
            return bonusList.Where(b => b.ValueThreshold <= opponentValue).Sum(b => b.Bonus);
        }
    }
}
