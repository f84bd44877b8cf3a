/*
 * Computes one building turn's output from a snapshot of stats and a configuration, and keeps a
 * running count of pushes across turns. Produce rolls dice with an Engineering-based modifier and
 * starts from GetRawProductionMin. A successful roll raises that through GetRawProductionMax,
 * ApplyPush adds the push bonus, and ApplyQuality splits the total into generic and quality parts.
 * ApplyPush is the only place pushCounter grows, and only when isPreview is false, as Produce
 * passes it. The efficiency properties read that counter, so previews and displayed values shift
 * after each pushed turn.
 */
using System.Collections.Generic;
using UnityEngine;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Common.Utils;

namespace Vellezo.Cent.CharacterSuperstructure.Building
{
    public class BuildingProducer
    {
        private BuildingStatSet stats;
        private QualityProductionCost qualityCostApplier;
        private IBuildingMainConfiguration settings;

        /// <summary>
        /// Number of pushed turns so far, starting at 0. Only ApplyPush with isPreview false
        /// increments it, so it carries over between Produce calls for the life of this object.
        /// </summary>
        private int pushCounter;
        /// <summary>
        /// Pushes allowed before efficiency drops; fixed in the constructor from Endurance.
        /// </summary>
        private int pushMaxFullEfficiency;

        // Constructor -------------------------------------------------------------------------------------------------

        public BuildingProducer(BuildingStatSet stats, IBuildingMainConfiguration settings)
        {
            this.stats = stats;
            this.settings = settings;
            this.qualityCostApplier = new QualityProductionCost(settings.SuperiorQualitySettings);

            this.pushCounter = 0;

            // Integer division truncates toward zero. With PushFullEfficiencyStep 10, Endurance 73
            // gives +2, Endurance 45 gives 0 and Endurance 31 gives -1. With
            // PushFullEfficiencyUses 3, the limits are then 5, 3 and 2. The step must be nonzero.
            int modifier = (stats.Endurance - 50) / settings.PushFullEfficiencyStep;
            this.pushMaxFullEfficiency = settings.PushFullEfficiencyUses + modifier;
        }

        // Public properties -------------------------------------------------------------------------------------------

        public int FullEfficiencyPushRemaining { get => pushMaxFullEfficiency - pushCounter; }
        /// <summary>
        /// At or below the full-efficiency limit, the scaled difference is zero or negative, so
        /// with a positive PushEfficiencyLoss the result is 1 or more. PushEfficiencyNext gives the
        /// value the next push would get.
        /// </summary>
        public float PushEfficiency { get => CalculatePushEfficiency(pushCounter); }
        public float PushEfficiencyNext { get => CalculatePushEfficiency(pushCounter + 1); }

        // Public methods ---------------------------------------------------------------------------------------------

        public ProductionTurn Produce(ProductionMode productionMode, int currentQuadrant)
        {
            // Roll to see if the house can hit max production (determines dice to be rolled)
            int rollPenalty = stats.Engineering - settings.EngineeringRollDifficulty;
            // Morale and fatigue modifiers enter the roll here and also minimum production in
            // GetRawProductionMin, so they count in both. Example: Engineering 55, difficulty 50,
            // morale +2 and fatigue -3 give a modifier of 4.
            rollPenalty += stats.MoraleModifier;
            rollPenalty += stats.FatigueModifier;
            RollResult productionRoll = RandomLocator.RandomGenerator.RollDice(rollPenalty);
            var production = new ProductionTurn(productionRoll);

            // Apply min or max production
            int rawProduction = GetRawProductionMin();
            // Only a successful roll lifts the minimum to the maximum; a failed roll keeps the
            // minimum.
            if (productionRoll.IsSuccessful)
            {
                rawProduction = GetRawProductionMax(rawProduction);
            }

            // Apply push
            rawProduction = ApplyPush(productionMode.IsPushActive, rawProduction, false);
            if (productionMode.IsPushActive)
            {
                // This must follow ApplyPush, which has just incremented pushCounter, so the first
                // push gives exactly PushTroopOpinion. Example: PushTroopOpinion 5 and
                // PushTroopOpinionMax 1 give 5, 4, 3, 2, 1 for pushes one to five, and Mathf.Max
                // holds every later push at 1. Without a push the value stays 0.
                int pushXp = settings.PushTroopOpinion - (pushCounter - 1);
                production.TroopOpinionAlteration = Mathf.Max(pushXp, settings.PushTroopOpinionMax);
            }

            // Apply quality (or not) to the raw production obtained until now
            production.Sum(ApplyQuality(productionMode.IsQualityActive, rawProduction, currentQuadrant));

            return production;
        }

        public int GetRawProductionMin()
        {
            int basePart = settings.BaseTurnProduction;
            // Each stat counts relative to 50, so 50 adds nothing and lower values subtract.
            // Example: Engineering 60 with EngineeringFactor 2 adds 20, while Engineering 40
            // subtracts 20.
            int engineeringPart = (stats.Engineering - 50) * settings.EngineeringFactor;
            int disciplinePart = (stats.Discipline - 50) * settings.DisciplineFactor;
            int intellectPart = (stats.Intellect - 50) * settings.IntellectFactor;
            int endurancePart = (stats.Endurance - 50) * settings.EnduranceFactor;
            // Strength is divided instead of multiplied, truncating toward zero: with
            // StrengthDivisor 4, Strength 63 adds 3 and Strength 47 adds 0. The divisor must be
            // nonzero.
            int strengthPart = (stats.Strength - 50) / settings.StrengthDivisor;
            return basePart + engineeringPart + disciplinePart + intellectPart + endurancePart + strengthPart
                + stats.MoraleModifier + stats.FatigueModifier;
        }

        public int GetRawProductionMax(int rawProductionMin)
        {
            // Both weights are 1, so the bonus is the plain average of Engineering and Discipline
            // as MathHelper.WeightedAverageInt computes it. Example: 60 and 40 add 50 to the
            // minimum passed in.
            var engineering = new WeightedValue(stats.Engineering, 1);
            var discipline = new WeightedValue(stats.Discipline, 1);
            var weightedStats = new List<WeightedValue> { engineering, discipline };

            // Get a weighted average in order to favor the "more important" stats.
            int maxProductionBonus = MathHelper.WeightedAverageInt(weightedStats);

            return rawProductionMin + maxProductionBonus;
        }

        public Production ApplyQuality(bool isQualityActive, int rawProduction, int currentQuadrant)
        {
            var production = new Production();

            if (isQualityActive)
            {
                float quadrantDemolition;
                // Quadrants 1 to 3 pick their own coefficient; any other number, including 4, 0 or
                // a negative, falls to the fourth.
                if (currentQuadrant == 1)
                {
                    quadrantDemolition = settings.SuperiorQualitySettings.QuadrantCoefficientFirst;
                }
                else if (currentQuadrant == 2)
                {
                    quadrantDemolition = settings.SuperiorQualitySettings.QuadrantCoefficientSecond;
                }
                else if (currentQuadrant == 3)
                {
                    quadrantDemolition = settings.SuperiorQualitySettings.QuadrantCoefficientThird;
                }
                else
                    quadrantDemolition = settings.SuperiorQualitySettings.QuadrantCoefficientFourth;

                // Mathf.RoundToInt sends halves to the even integer. Example: raw 40 with
                // coefficient 0.5 gives quality 20.
                int quality = Mathf.RoundToInt(rawProduction * quadrantDemolition);

                production.Quality = quality;
                // Generic comes from the quality count, not from the raw total. With quality 20
                // and a factor of 0.75 from QualityProductionCost, Generic is 15. Without quality
                // mode, all raw production goes to Generic and Quality stays 0.
                production.Generic = qualityCostApplier.ApplyQualityCost(stats.Engineering, quality);
            }
            else
            {
                production.Generic = rawProduction;
            }

            return production;
        }

        /// <summary>
        /// The default isPreview true leaves pushCounter untouched, so only a caller that passes
        /// false, as Produce does, records a push.
        /// </summary>
        public int ApplyPush(bool isPushActive, int rawProduction, bool isPreview = true)
        {
            if (isPushActive)
            {
                // The nominal bonus is the equal-weight average of Discipline and Endurance; for
                // example, 60 and 50 give 55.
                var discipline = new WeightedValue(stats.Discipline, 1);
                var endurance = new WeightedValue(stats.Endurance, 1);
                var weightedStats = new List<WeightedValue> { discipline, endurance };

                // Get a weighted average in order to favor the "more important" stats.
                int pushBonusNominal = MathHelper.WeightedAverageInt(weightedStats);

                // Update counter (making sure we are not just previewing)
                if (!isPreview)
                {
                    pushCounter++;
                }

                // Apply the correct efficiency percentage to the calculated production bonus
                if (FullEfficiencyPushRemaining < 0)
                {
                    // The remaining count turns negative only once pushCounter passes the limit,
                    // so the first push beyond it is the first one scaled. Example: with limit 5,
                    // counter 6 and PushEfficiencyLoss 0.1, efficiency is 0.9, so a bonus of 55
                    // becomes 49.5 before flooring. In preview mode this check uses the current
                    // count.
                    Debug.Log($"Bonus nominal {pushBonusNominal}");
                    pushBonusNominal = MathHelper.AccurateFloor(pushBonusNominal * PushEfficiency);
                    Debug.Log($"Bonus real {pushBonusNominal}");
                }

                rawProduction += pushBonusNominal;
            }

            return rawProduction;
        }

        // Private methods ---------------------------------------------------------------------------------------------

        private float CalculatePushEfficiency(int pushesMade)
        {
            // Example: limit 5, PushEfficiencyLoss 0.1 and PushEfficiencyMinimum 0.5. Then 7
            // pushes give 0.8, 10 give 0.5, and 12 give 0.3, which is raised to the 0.5 floor.
            float efficiencyLossDifference = pushesMade - pushMaxFullEfficiency;
            float efficiency = 1 - (settings.PushEfficiencyLoss * efficiencyLossDifference);
            return Mathf.Max(efficiency, settings.PushEfficiencyMinimum);
        }
    }
}
