/*
 * Builds a stance modifier, starting from zero and subtracting configured penalties only when
 * stance is below MAX_STANCE.
 */
using Vellezo.Cent.Characters.NonAbilities.Constants;

namespace Vellezo.Cent.Characters.NonAbilities 
{
	public static class StanceModifierCalculator 
	{
		public static int Modifier(int stance, IStanceConfiguration stanceConfData) 
		{
			int weighDown = 0;

			if (stance < ConstantsStance.MAX_STANCE) 
			{
				weighDown -= stanceConfData.NotFullPenalty;
				// Integer division truncates: with a ratio of 5, stance 12 points below the
				// maximum subtracts 2 here.
				weighDown -= (ConstantsStance.MAX_STANCE - stance) / stanceConfData.PointsPenaltyRatio;
				if (stance < ConstantsStance.HALF_STANCE)
				{
					weighDown -= stanceConfData.BelowHalfPenalty;
				}

				// The empty penalty stacks on the not-full, per-point and below-half penalties; it
				// does not replace them.
				if (stance == ConstantsStance.MIN_STANCE)
					weighDown -= stanceConfData.EmptyPenalty;
			}

			return weighDown;
		}
	}
}
