/*
 * A Unity asset holding four Inspector-set integers, which StanceModifierCalculator subtracts when
 * stance is below its maximum.
 */
using UnityEngine;

namespace Vellezo.Cent.Characters.NonAbilities 
{
	public class StanceConfiguration : ScriptableObject, IStanceConfiguration 
	{
		[SerializeField]
		[Tooltip("Penalty applied when Stance is not full")]
		private int notFullPenalty;

		[SerializeField]
		[Tooltip("Penalty applied when Stance is below half full")]
		private int belowHalfPenalty;

		/// <summary>
		/// Used as a divisor, so a zero here throws DivideByZeroException as soon as stance is
		/// below MAX_STANCE.
		/// </summary>
		[SerializeField]
		[Tooltip("How many missing points of Stance determine one further point of penalty")]
		private int pointsPenaltyRatio;

		[SerializeField]
		[Tooltip("Further penalty applied when Stance is 0")]
		private int emptyPenalty;

		public int NotFullPenalty => notFullPenalty;

		public int BelowHalfPenalty => belowHalfPenalty;

		public int PointsPenaltyRatio => pointsPenaltyRatio;

		public int EmptyPenalty => emptyPenalty;
		
		private void OnValidate() 
		{

		}
	}
}
