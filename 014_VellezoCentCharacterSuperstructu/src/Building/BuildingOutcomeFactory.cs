using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Common.Utils;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Building {
    /// <summary>
    /// Creates a BuildingOutcome representing the results of a BuildingModel in process.
    /// </summary>
    public class BuildingOutcomeFactory {
        private IBuildingMainConfiguration settings;

        public BuildingOutcomeFactory (IBuildingMainConfiguration settings) {
            this.settings = settings;
        }

        /// <summary>
        /// Creates a BuildingOutcome using the results of a modle in process.
        /// </summary>
        /// <param name="totalProduction"></param>
        /// <param name="turnsSpared"></param>
        /// <returns></returns>
        public BuildingOutcome MakeOutcome (IBuildingWork specificWork, Production totalProduction, int turnsSpared,
            ILevelableSkill engineering) {

            BuildingOutcome outcome;
            IBuildingDifficulty difficulty = specificWork.Difficulty;
            int productionTarget = difficulty.ProductionTarget;
            // The missing amount is the target minus Generic production. For example, a target of
            // 100 and production of 120 gives -20, which counts as a success.
            outcome = new BuildingOutcome (productionTarget, productionTarget - totalProduction.Generic);

            if (outcome.IsSuccessful) {
                // Finishing on the very last turn gives no early reward, since turnsSpared is 0.
                outcome.CaesarOpinionChange = settings.EarlyFinishReward * turnsSpared;
                if (totalProduction.Quality > 0) {
                    outcome.QualityProduced = totalProduction.Quality;
                    // The Lerp result is clamped to the range 0 to 1, so a quality ratio above 1
                    // still gives only the maximum reward.
                    outcome.CaesarOpinionChange += 
                        Mathf.Lerp (
                            settings.QualityReward.Min, settings.QualityReward.Max,
                            outcome.QualityRatio
                            ).AccurateFloor ();
                }
                // In real math it is: + rate * bonus / 100 = + rate * (100% + bonus) / 100% = rate * x
                outcome.CaesarOpinionChange = Mathf.FloorToInt(outcome.CaesarOpinionChange * specificWork.SuccessBonusMultiplier);

                // If Workplace is completed and Quality target was met, evaluate improvement of Engineering.
                outcome.PotentialImprovement.IsQualityRequirementMet = totalProduction.Quality >= difficulty.QualityRequirement;
                // This uses a strict less-than, so a potential equal to the limit cannot improve.
                outcome.PotentialImprovement.IsPotentialImprovable = engineering.PotentialValue < difficulty.ImprovementLimit;
            } else {
                // The penalty is floored before it is negated. For example, a range of 4 to 12
                // with a missing ratio of 0.5 gives -8.
                outcome.CaesarOpinionChange = -Mathf.Lerp (
                    settings.UnfinishedPenalty.Min,
                    settings.UnfinishedPenalty.Max,
                    outcome.MissingProductionRatio
                    ).AccurateFloor ();
                // In real math it is: - rate * bonus / 100 = -rate * (100% + bonus) / 100% = rate * x
                outcome.CaesarOpinionChange = Mathf.CeilToInt (outcome.CaesarOpinionChange * specificWork.FailurePenaltyMultiplier);
            }

            return outcome;
        }
    }
}
