/*
 * Turns a training plan into its stress consequence, and turns a current stress level into a
 * training-efficiency multiplier. GetConsequence finds the configured tier for the plan's effort.
 * It adjusts positive tier stress by the leader's Intellect and adds melee stress for sword and
 * shield. TrainingEfficiency maps stress above the configured threshold to a penalty interpolated
 * between the configured minimum and maximum.
 */
using System;
using System.Linq;

using Vellezo.Cent.Camp.Buffers;
using Vellezo.Cent.Camp.Training.Plans;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Common.Utils;

using UnityEngine;

namespace Vellezo.Cent.Camp.Training.Stress
{
    public class StressCalculator
    {
        private IStressConfiguration settings;
        private IAttributeSet leaderFullAttributes;


        public StressCalculator(IStressConfiguration settings, IAttributeSet leaderFullAttributes)
        {
            this.settings = settings;
            this.leaderFullAttributes = leaderFullAttributes;
        }


        public StressConsequence GetConsequence(TrainingPlanBase trainingPlan, bool includeOpinion = true)
        {
            // Find out how many "extra" slots were used
            TrainingSlotsPile trainingSlots = trainingPlan.TrainingSlots;
            // Example: 3 extra slots used with 1 optional available gives effort 2; the effort is
            // negative when AvailableOptional exceeds UsedExtra.
            int trainingEffort = trainingSlots.UsedExtra - trainingSlots.AvailableOptional;

            // Match the workload against the stressTables
            var consequence = settings.StressTiers.
                                            Where(s => s.Workload == trainingEffort).
                                            FirstOrDefault();
            // Tiers are matched by exact workload, and the first tier in array order wins; an
            // effort with no tier throws rather than using a default.
            if (consequence == null)
            {
                // Threw out-of-range exception
                throw new ArgumentOutOfRangeException("trainingEffort",
                                                        $"The consequences for workload '{trainingEffort}' could not be found");
            }

            int stressChange = consequence.Stress;
            if (stressChange > 0)
            {
                // Integer division truncates. With span 10, Intellect 70 lowers stress by 2,
                // Intellect 30 raises it by 2, and Intellect 55 changes nothing.
                stressChange -= (leaderFullAttributes.Intellect - 50) / settings.StressReductionByIntSpan;
            }
            // Melee stress is added after the Intellect adjustment and whatever the tier's sign,
            // so Intellect never reduces it.
            int meleeStress = StressByMeleeTraining(trainingPlan.Sword);
            meleeStress += StressByMeleeTraining(trainingPlan.Shield);
            stressChange += meleeStress;
            return new StressConsequence(consequence.Morale,
                                            stressChange,
                                            includeOpinion ? consequence.TroopOpinion : 0);
        }


        public float TrainingEfficiency(Characters.NonAbilities.Stress stress)
        {
            if (stress.CurrentStress < settings.StressPenaltyThreshold)
            {
                // No training penalty
                return 1f;
            }

            // Calculate penalty
            float progress = (stress.CurrentStress - settings.StressPenaltyThreshold) /
                                (float)(100 - settings.StressPenaltyThreshold);
            int penaltyPercent = Mathf.Lerp(settings.TrainingEfficiencyReduction.Min,
                                            settings.TrainingEfficiencyReduction.Max,
                                            progress).AccurateFloor();
            // Clamp01 keeps the multiplier within 0..1 whatever penalty percent the configuration
            // produces.
            return Mathf.Clamp01(1f - MathHelper.PercentageToUnitInterval(penaltyPercent));
        }


        /// <summary>
        /// Highest is tested first, so an intensity at or above MeleeHighest adds only
        /// StressMeleeHighest; an intensity below MeleeHigh adds nothing.
        /// </summary>
        private int StressByMeleeTraining(Plans.SimpleTraining meleeTraining)
        {
            int stress = 0;
            if (meleeTraining.Intensity >= settings.MeleeHighest)
            {
                stress = settings.StressMeleeHighest;
            }
            else if (meleeTraining.Intensity >= settings.MeleeHigh)
            {
                stress = settings.StressMeleeHigh;
            }
            return stress;
        }
    }
}
