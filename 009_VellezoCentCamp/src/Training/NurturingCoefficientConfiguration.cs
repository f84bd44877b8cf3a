/*
 * Editor-authored asset holding the flat bonus or penalty and the per-step amounts that
 * NurturingTroopTrainingCalculator uses to turn a nurturing score into a training efficiency.
 */
using UnityEngine;

namespace Vellezo.Cent.Camp.Training
{
	public class NurturingCoefficientConfiguration : ScriptableObject, INurturingCoefficientConfiguration
	{
		[SerializeField]
		private float negativePenalty;
		[SerializeField]
		private float negativeStepPenalty;
		/// <summary>
		/// NegativeStep and PositiveStep are integer divisors in the calculator, so each must be
		/// non-zero whenever a score of that sign is evaluated.
		/// </summary>
		[SerializeField]
		private int negativeStep;

		[Space, SerializeField]
		private float positiveBonus;
		[SerializeField]
		private float positiveStepBonus;
		[SerializeField]
		private int positiveStep;

		public float NegativePenalty => negativePenalty;
		public float NegativeStepPenalty => negativeStepPenalty;
		public int NegativeStep => negativeStep;

		public float PositiveBonus => positiveBonus;
		public float PositiveStepBonus => positiveStepBonus;
		public int PositiveStep => positiveStep;

		private void OnValidate()
		{


		}

	}
}
