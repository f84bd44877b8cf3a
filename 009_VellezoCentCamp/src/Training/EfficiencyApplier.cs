/*
 * Turns raw training points into final integer points. It multiplies stress efficiency, nurturing
 * efficiency and an optional per-call factor into one efficiency and applies it to the points.
 */
using Vellezo.Cent.Common.Utils;

namespace Vellezo.Cent.Camp.Training
{
	internal class EfficiencyApplier
	{
		private float stressEfficiency;

		private float nurturingEfficiency;

		public EfficiencyApplier(float stressEfficiency)
		{
			this.stressEfficiency = stressEfficiency;
			// Nurturing is neutral when not supplied, so only stress affects the result.
			this.nurturingEfficiency = 1;
		}

		public EfficiencyApplier(float stressEfficiency, float nurturingEfficiency)
		{
			this.stressEfficiency = stressEfficiency;
			this.nurturingEfficiency = nurturingEfficiency;
		}

		#region Properties
		public float StressEfficiency
		{
			get => stressEfficiency;
			set => stressEfficiency = value;
		}

		public float NurturingEfficiency
		{
			get => nurturingEfficiency;
			set => nurturingEfficiency = value;
		}
		#endregion

		internal int FinalPoints(int rawPoints, float otherEfficiency = 1)
		{
			// Example: stress 0.8, nurturing 1 and default factor 1 give 0.8, so 10 raw points
			// become 8.
			float finalEfficiency = this.stressEfficiency * this.nurturingEfficiency * otherEfficiency;

			// Negative points are divided instead of multiplied, so a lower efficiency enlarges
			// the loss: -10 / 0.8 = -12.5, rounded down to -13.
			if (rawPoints < 0)
			{
				// if the raw points are negative, the division must round down so that possible stress penalties will be higher 
				return MathHelper.AccurateFloor(rawPoints / finalEfficiency);
			}

			return MathHelper.MultiplyAndAccurateFloor(rawPoints, finalEfficiency);
		}
	}
}
