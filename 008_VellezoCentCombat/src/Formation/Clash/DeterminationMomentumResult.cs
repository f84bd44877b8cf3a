/*
 * Records the Determination shift from commitment as a single zero-sum value plus per-side
 * imbalance losses. Only the player's figure is stored, and the enemy's is its negation. Both
 * imbalance losses start at zero and are set afterwards through their setters.
 */
namespace Vellezo.Cent.Combat.Formation.Clash
{
	public class DeterminationMomentumResult
	{
		private readonly int determinationByCommitmentPlayer;

		// Momentum-related, due to wasted points from not holding ground, losing front or winning by default.
		private int lossByImbalancePlayer;
		private int lossByImbalanceEnemy;

		public DeterminationMomentumResult(int determinationByCommitmentPlayer)
		{
			this.determinationByCommitmentPlayer = determinationByCommitmentPlayer;

			lossByImbalancePlayer = 0;
			lossByImbalanceEnemy = 0;
		}

		public int DeterminationByCommitmentPlayer { get => determinationByCommitmentPlayer; }

		/// <summary>
		/// This is derived rather than stored, so the two sides always sum to zero. For example, a
		/// player change of +2 makes this -2.
		/// </summary>
		public int DeterminationByCommitmentEnemy { get => -determinationByCommitmentPlayer; }

		public int LossByImbalancePlayer { get => lossByImbalancePlayer; set => lossByImbalancePlayer = value; }

		public int LossByImbalanceEnemy { get => lossByImbalanceEnemy; set => lossByImbalanceEnemy = value; }
	}
}
