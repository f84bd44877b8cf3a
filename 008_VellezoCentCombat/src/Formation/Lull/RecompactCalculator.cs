/*
 * Computes recompact figures: a base restore interval from charisma, awareness, troop opinion and
 * intellect, secondary components from the rear officer, and a capped random roll. Weights and
 * divisors come from the injected configuration, and rolls go through the shared random generator.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Common.General;
using static Vellezo.Cent.Common.Rng.RandomLocator;
using Vellezo.Cent.Common.Utils;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Lull
{
	public class RecompactCalculator
	{
		private IRecompactConfiguration settings;


		public RecompactCalculator(IRecompactConfiguration settings)
		{
			this.settings = settings;
		}


		public MinMaxInt RestoreBaseInterval(IAttributeSet primaryAttrs, int troopOpinion)
		{
			WeightedValue charismaPart = new WeightedValue(primaryAttrs.Charisma, settings.MultiplierCharisma);
			WeightedValue awarenessPart = new WeightedValue(primaryAttrs.Awareness, settings.MultiplierAwareness);
			// The weighted charisma and awareness sum is divided by PrimaryAbilitiesDivisor before
			// opinion is added, so the division truncates the ability part alone.
			int upper = MathHelper.WeightedSum(new WeightedValue[] { charismaPart, awarenessPart }) / settings.PrimaryAbilitiesDivisor;
			upper += troopOpinion * settings.MultiplierOpinion;
			// Negative opinion can push the bound below zero; the clamp keeps the interval's upper
			// bound at 0 or above.
			upper = Mathf.Max(upper, 0);

			// The lower bound scales the clamped upper by LowerBoundMultiplier / LowerBoundDivisor
			// and by the intellect factor, then floors, so higher intellect raises the lower
			// bound.
			return new MinMaxInt(MathHelper.AccurateFloor(upper * settings.LowerBoundMultiplier / settings.LowerBoundDivisor * MathHelper.PercentageToUnitInterval(primaryAttrs.Intellect)), upper);
		}


		public RecompactSecondaryPart RestoreSecondaryComponents(IFormationRearOfficer rearOfficer)
		{
			WeightedValue charismaPart = new WeightedValue(rearOfficer.EffectiveCharisma, settings.MultiplierCharisma);
			WeightedValue awarenessPart = new WeightedValue(rearOfficer.EffectiveAwareness, settings.MultiplierAwareness);
			int arrowsRequired = MathHelper.WeightedMedianDeviation(new WeightedValue[] { charismaPart, awarenessPart }, 50);

			// Average of charisma and discipline minus a minimum, then divided. Example: charisma
			// 60, discipline 40, minimum 30, divisor 5 gives (50 − 30) / 5 = 4. There is no clamp,
			// so values below the minimum give a negative result.
			int recoveredCommandPower = (rearOfficer.EffectiveCharisma + rearOfficer.Discipline) / 2 - settings.SecondaryBoostMinimum;
			recoveredCommandPower /= settings.SecondaryBoostDivisor;
			return new RecompactSecondaryPart(arrowsRequired, recoveredCommandPower);
		}


		/// <summary>
		/// The upper bound is extended first, and both the roll range and the cap use it. Example:
		/// limits [5, 10], addition 2, boost 3; a roll of 11 plus 3 gives 14, capped to 12.
		/// </summary>
		public int RollRestoredQuantity(MinMaxInt limits, int upperLimitAddition = 0, int boost = 0)
		{
			var random = RandomGenerator;
			int upper = limits.Max + upperLimitAddition;
			return Mathf.Min(random.RollInterval(limits.Min, upper) + boost, upper);
		}
	}
}
