using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Building {
    /// <summary>
    /// Contains conclusions of a Building minigame.
    /// </summary>
    public class BuildingOutcome {
        private int productionTarget;
        // How much production is missing from the goal. If negative, it is exceeding.
        private int missingProduction;
        // Amount of first turn Quality converted to Quality.
        private int qualityProduced;
        private int caesarOpinionChange;

        private PotentialImprovementOutcome potentialImprovement;

        public BuildingOutcome (int productionTarget, int missingProduction) {
            this.productionTarget = productionTarget;
            this.missingProduction = missingProduction;
            caesarOpinionChange = 0;
            potentialImprovement = new PotentialImprovementOutcome ();
        }

        /// <summary>
        /// Reaching the target exactly counts as success.
        /// </summary>
        public bool IsSuccessful => missingProduction <= 0;
        /// <summary>
        /// This ratio is negative when production exceeds the target, but it is only read for
        /// failed outcomes.
        /// </summary>
        public float MissingProductionRatio => (float)missingProduction / (float)productionTarget;
        /// <summary>
        /// QualityProduced is set only on success, so this ratio stays 0 for failed outcomes.
        /// </summary>
        public float QualityRatio => (float)qualityProduced / (float)productionTarget;
        public int QualityProduced { get => qualityProduced; set => qualityProduced = value; }
        public PotentialImprovementOutcome PotentialImprovement => potentialImprovement;
        public int CaesarOpinionChange { get => caesarOpinionChange; set => caesarOpinionChange = value; }
    }
}
