/*
 * Converts a nurturing quality score into a training efficiency multiplier that starts at 1. A
 * positive score adds a flat bonus plus a bonus per full step; a negative score subtracts a flat
 * penalty and adds a per-step term.
 */
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.Camp.Training
{
	public class NurturingTroopTrainingCalculator
	{
		private readonly RangedScore nurturingQuality;
		private readonly INurturingCoefficientConfiguration settings;

		public NurturingTroopTrainingCalculator(RangedScore nurturingQuality, INurturingCoefficientConfiguration settings)
		{
			this.nurturingQuality = nurturingQuality;
			this.settings = settings;
		}
		
		public float TrainingEfficiency()
		{
			float coefficient = 1f;

			if (nurturingQuality.Score > 0)
			{
				coefficient += settings.PositiveBonus;
				// Integer division counts only full steps. Example: score 25, PositiveStep 10,
				// PositiveBonus 0.1 and PositiveStepBonus 0.02 give 1 + 0.1 + 0.02 * 2 = 1.14.
				int steps = nurturingQuality.Score / settings.PositiveStep;
				coefficient += settings.PositiveStepBonus * steps;
			}
			else if (nurturingQuality.Score < 0)
			{
				coefficient -= settings.NegativePenalty;
				// With a negative score and a positive NegativeStep, steps is negative (-25 / 10 =
				// -2), so a positive NegativeStepPenalty lowers the coefficient: 1 - 0.1 + 0.02 *
				// -2 = 0.86. A score of 0 leaves it at 1.
				int steps = nurturingQuality.Score / settings.NegativeStep;
				coefficient += settings.NegativeStepPenalty * steps;
			}

			return coefficient;
		}
	}
}
