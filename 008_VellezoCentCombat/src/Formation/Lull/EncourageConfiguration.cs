/*
 * Serialized asset holding the integer weights, divisors and thresholds that EncourageCalculator
 * reads through IEncourageConfiguration. restoreDivisor, multiplierOpinion and lowerBoundDivisor
 * shape the mass restore interval, halvingThreshold decides halving, and the three boost fields
 * drive the standard bearer boost.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Lull
{
	public class EncourageConfiguration : ScriptableObject, IEncourageConfiguration
	{
		/// <summary>
		/// Used as a divisor of the interval's upper bound, so it must not be zero.
		/// </summary>
		[SerializeField, Tooltip("Stats divisor to obtain the upper bound of the recoverable amount of Morale")] private int restoreDivisor;
		/// <summary>
		/// Charisma is divided by this value for an individual encourage, so zero would throw.
		/// </summary>
		[SerializeField, Tooltip("Divisor for the recovered Morale of individuals")] private int restoreDivisorIndividual;
		[SerializeField, Tooltip("Multiplier of the Troop's Opinion used to calculate the upper bound of the recoverable amount")] private int multiplierOpinion;
		[SerializeField, Tooltip("Divides the upper bound of the recoverable amount to obtain the lower bound")] private int lowerBoundDivisor;
		/// <summary>
		/// Compared with charisma plus weighted opinion plus unit bravery using a strict less-than.
		/// </summary>
		[SerializeField, Tooltip("The recovered amount is halved when the combination of the relevant stats is below this threshold")] private int halvingThreshold;
		[Header("Standard Bearer Boost")]
		[SerializeField, Tooltip("Subtracted from the Standard Bearer's relevant Abilities to calculate the boost to the rolled recovered amount")] private int boostMinimumRequirement;
		/// <summary>
		/// Also a divisor, applied before the boost roll, so it must not be zero.
		/// </summary>
		[SerializeField, Tooltip("Divisor applied to the part of the Standard Bearer's Standard Bearer's relevant Abilities that surpasses the minimum, to obtain the boost")] private int boostDivisor;
		/// <summary>
		/// Subtracted from the bearer's charisma to give the dice value, so a larger value makes
		/// the boost less likely to be granted.
		/// </summary>
		[SerializeField, Tooltip(" Difficulty of the roll used to trigger the boost")] private int boostDifficulty;


		public int RestoreDivisor
		{
			get { return restoreDivisor; }
		}
		public int RestoreDivisorIndividual
		{
			get { return restoreDivisorIndividual; }
		}
		public int MultiplierOpinion
		{
			get { return multiplierOpinion; }
		}
		public int LowerBoundDivisor
		{
			get { return lowerBoundDivisor; }
		}
		public int HalvingThreshold
		{
			get { return halvingThreshold; }
		}
		public int BoostMinimumRequirement
		{
			get { return boostMinimumRequirement; }
		}
		public int BoostDivisor
		{
			get { return boostDivisor; }
		}
		public int BoostDifficulty
		{
			get { return boostDifficulty; }
		}


		private void OnValidate()
		{
		}
	}
}
