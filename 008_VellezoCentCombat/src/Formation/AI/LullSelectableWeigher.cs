/*
 * Scores one possible lull step for a battalion from how far a stat sits from its ceiling.
 * Recompact uses cohesion against max cohesion, and Encourage uses impetus against a ceiling of 0.
 * Both go through StepWeight with their own tolerance and weights from the conduct.
 */
using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Combat.Formation.Lull;
using Vellezo.Cent.Combat.Formation.AI.Conducts;
using Vellezo.Cent.Common.Rng;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.AI
{
    public class LullSelectableWeigher
    {
        private ILullSelectableConduct conduct;

        /// <summary>
        /// Set the Conduct that defines this weigher of possible lull interventions
        /// </summary>
        /// <param name="conduct">Lull Selectable Conduct</param>
        public LullSelectableWeigher(ILullSelectableConduct conduct)
        {
            this.conduct = conduct;
        }

        /// <summary>
        /// Provides a WeightedElement linking a Lull Selectable step to its defined weight
        /// </summary>
        /// <param name="performer">The battalion whose leader will make the selection</param>
        /// <param name="step">The possible Lull Selectable step</param>
        public WeightedElement<LullSelectableStep> CalculateWeight(Battalion performer, LullSelectableStep step)
        {
            // Local functions capture performer and conduct, so only the chosen step's stats are
            // read.
            float RecompactWeight()
            {
                Cohesiveness cohesiveness = performer.BattalionStats.Cohesiveness;
                return StepWeight(cohesiveness.MaxCohesion, cohesiveness.Cohesion, conduct.ToleranceCohesion, conduct.PartialWeightCohesion, conduct.FullWeightCohesion);
            }

            float EncourageWeight()
            {
                // With a ceiling of 0 the distance is the negated impetus. A positive impetus
                // gives a negative distance, which falls below any positive tolerance and yields a
                // negative fraction of the partial weight.
                return StepWeight(0, performer.Unit.Morale.Impetus, conduct.ToleranceImpetus, conduct.PartialWeightImpetus, conduct.FullWeightImpetus);
            }
			
            // Distances below tolerance get a linear share of the partial weight; reaching
            // tolerance jumps to the full weight. Example: max 10, current 8, tolerance 5, partial
            // 4 gives 2/5 × 4 = 1.6. At current 3 the distance 7 is at least 5, so the full weight
            // applies.
            float StepWeight(int maxValue, int currentvalue, int tolerance, int partialWeight, int fullWeight)
            {
                int distanceFromMax = maxValue - currentvalue;
                if (distanceFromMax < tolerance)
                {
                    return Mathf.Min((float)distanceFromMax / (float)tolerance, 1f) * partialWeight;
                }
                return fullWeight;
            }

            switch (step)
            {
                case LullSelectableStep.Recompact:
                    return new WeightedElement<LullSelectableStep>(step, RecompactWeight());
                case LullSelectableStep.Encourage:
                    return new WeightedElement<LullSelectableStep>(step, EncourageWeight());
                // Steps without a rule still produce an element, weighted 0.
                default:
                    return new WeightedElement<LullSelectableStep>(step, 0f);
            }
        }
    }
}
