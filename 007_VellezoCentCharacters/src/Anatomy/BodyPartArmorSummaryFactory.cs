/*
 * Builds one armor summary per body part, in the order of body.Parts, by asking the bypass
 * difficulty calculator which worn armor covers each part.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.Characters.Anatomy {
    public class BodyPartArmorSummaryFactory {
        private IBypassDifficultyCalculator bypassDifficultyCalculator;

        public BodyPartArmorSummaryFactory(IBypassDifficultyCalculator bypassDifficultyCalculator) {
            this.bypassDifficultyCalculator = bypassDifficultyCalculator;
        }

        public IReadOnlyCollection<BodyPartArmorSummary> Make(IBody body) {
            var output = new List<BodyPartArmorSummary>();

            foreach (var bodyPart in body.Parts) {
                // Returns a CoveringArmor, which holds both the counted pieces and their capped
                // total.
                var coveringArmor = bypassDifficultyCalculator.CalculateBypassDifficulty(bodyPart);
                var summary = new BodyPartArmorSummary(bodyPart, coveringArmor);
                output.Add(summary);
            }

            return output;
        }
    }
}
