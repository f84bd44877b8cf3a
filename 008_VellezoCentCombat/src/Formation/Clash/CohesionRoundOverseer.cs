namespace Vellezo.Cent.Combat.Formation.Clash
{
	/// <summary>
	///     Class that keeps track of the stuff to do with a round that calculates partial cohesion totals
	/// </summary>
	/// <remarks>
	///     This would be mostly used for momentum gaining purposes. For this we need to know how much
	///         cohesion did each side lose throughout the whole Clash.
	/// </remarks>
	public class CohesionRoundOverseer
	{
		/// <summary>
		/// Both sides are 0 until NewRound is called, so a loss queried before that equals the
		/// negative of the ending cohesion.
		/// </summary>
		private int beginningCohesionPlayer;

		private int beginningCohesionEnemy;

		public CohesionRoundOverseer()
		{
			beginningCohesionPlayer = 0;
			beginningCohesionEnemy = 0;
		}

		/// <summary>
		/// Call this at the start of each round. It overwrites both baselines.
		/// </summary>
		public void NewRound(int beginningCohesionPlayer, int beginningCohesionEnemy)
		{
			this.beginningCohesionPlayer = beginningCohesionPlayer;
			this.beginningCohesionEnemy = beginningCohesionEnemy;
		}

		/// <returns>The amount of Cohesion lost by the player side in this round.</returns>
		public int RoundLossPlayer(int endingCohesionPlayer)
		{
			// This is positive for a loss and negative if cohesion rose during the round.
			return this.beginningCohesionPlayer - endingCohesionPlayer;
		}
		/// <returns>The amount of Cohesion lost by the enemy side in this round.</returns>
		public int RoundLossEnemy(int endingCohesionEnemy)
		{
			return this.beginningCohesionEnemy - endingCohesionEnemy;
		}
	}
}
