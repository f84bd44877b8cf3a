/*
 * Measures momentum gained from the gap between the two commitment levels, seen from the active
 * side and floored at zero. For example, with player 3 and enemy 1, an active player gains 2,
 * while an active enemy gets -2, which becomes 0.
 */
using Vellezo.Cent.Common.Rng;
using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Clash
{
	public class MomentumGainedMeterCommitment : IMomentumGainedMeter
	{
		private readonly bool isPlayerActive;

		private readonly int commitmentLevelPlayer;
		private readonly int commitmentLevelEnemy;

		public MomentumGainedMeterCommitment(
			bool isPlayerActive,
			int commitmentLevelPlayer,
			int commitmentLevelEnemy
		)
		{
			this.isPlayerActive = isPlayerActive;
			this.commitmentLevelPlayer = commitmentLevelPlayer;
			this.commitmentLevelEnemy = commitmentLevelEnemy;
		}

		public int MomentumGained()
		{
			int commitmentLevelDifference = this.commitmentLevelPlayer - this.commitmentLevelEnemy;

			// Flipping the sign measures the gap from the enemy's side when the enemy is the
			// active formation.
			if (!isPlayerActive)
			{
				commitmentLevelDifference = -commitmentLevelDifference;
			}

			return Mathf.Max(commitmentLevelDifference, 0);
		}
	}
}
