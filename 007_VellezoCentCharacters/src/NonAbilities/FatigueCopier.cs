/*
 * Copies one Fatigue's state into another whose level size may differ.
 */
namespace Vellezo.Cent.Characters.NonAbilities
{
	using Vellezo.Cent.Common.Utils;
	using UnityEngine;

	public static class FatigueCopier
	{
		public static void CopyFatigue(Fatigue template, Fatigue receiver)
		{
			// The square root of the ratio of level sizes scales long-term fatigue: sizes 40 and
			// 10 give a coefficient of 2, and the result is then capped at the template's
			// CurrentFatigue.
			float copyCoefficient = Mathf.Sqrt((float)template.FatigueLevelSize() / (float)receiver.FatigueLevelSize());

			int longTerm = MathHelper.AccurateFloor(template.LongTerm * copyCoefficient);
			longTerm = Mathf.Min(template.CurrentFatigue, longTerm);
			receiver.OverrideFatigue(template.CurrentFatigue, longTerm);
		}
	}
}
