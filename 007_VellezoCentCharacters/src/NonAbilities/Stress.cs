/*
 * Tracks a stress value. Both constructors and the setter clamp it to the ConstantsStress bounds.
 */
using UnityEngine;
using Vellezo.Cent.Characters.NonAbilities.Constants;

namespace Vellezo.Cent.Characters.NonAbilities
{
	public class Stress : IStressReader
	{
		private int currentStress;

		public Stress()
		{
			CurrentStress = 0;
		}

		public Stress(int currentStress)
		{
			this.currentStress = ClampStress(currentStress);
		}

		public int CurrentStress
		{
			get => currentStress;
			set => currentStress = ClampStress(value);
		}

		/// <summary>
		/// Because of clamping, this becomes true after any assignment at or above STRESS_MAX.
		/// </summary>
		public bool IsMaxedOut => CurrentStress == ConstantsStress.STRESS_MAX;

		private int ClampStress(int value) => Mathf.Clamp(value, ConstantsStress.STRESS_MIN, ConstantsStress.STRESS_MAX);

	}
}
