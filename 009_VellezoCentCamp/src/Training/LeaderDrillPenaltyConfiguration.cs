/*
 * Editor-authored asset holding the per-slot Drill penalty and the INT span that scales it for a
 * leader using extra training slots. The class only stores and exposes these two values and
 * computes nothing itself.
 */
using UnityEngine;

namespace Vellezo.Cent.Camp.Training
{
	public class LeaderDrillPenaltyConfiguration : ScriptableObject, ILeaderDrillPenaltyConfiguration
	{
		[SerializeField, Tooltip("Penalty applied to the Troop's Drill training for each extra training slot that is being used by the leader")]
		private float penaltyPerExtraSlot;

		[SerializeField, Tooltip("The amount of INT above the median value divided by this reduces the Drill penalty for extra slots usage by the leader. If the leader's INT is below the median value, the penalty is actually increased")]
		private int reductionByIntSpan;
		public float PenaltyPerExtraSlot => penaltyPerExtraSlot;
		public int ReductionByIntSpan => reductionByIntSpan;

		private void OnValidate()
		{


		}

	}
}
