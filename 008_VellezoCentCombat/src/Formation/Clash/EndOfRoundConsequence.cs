using System.Linq;
using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Formation.Clash
{
	/// <summary>
	///     The consequences resulting from the end of the current Round
	/// </summary>
	public class EndOfRoundConsequence
	{
		/// <summary>
		/// The determination change is zero-sum between the sides, while impetus losses are tracked
		/// separately per side.
		/// </summary>
		private readonly int determinationChangePlayer;

		private readonly CravenPenalty cravenPenalty;

		/// <summary> Cost in winning a Round due to the Formation remaining Broken for too long. </summary>
		private int impetusLossPlayer;

		/// <summary> Cost in winning a Round due to the Formation remaining Broken for too long. </summary>
		private int impetusLossEnemy;

		public EndOfRoundConsequence(
			int determinationChangePlayer,
			CravenPenalty cravenPenalty
		)
		{
			this.determinationChangePlayer = determinationChangePlayer;

			this.cravenPenalty = cravenPenalty;

			// Impetus losses start at zero and are set by callers afterwards.
			impetusLossPlayer = 0;
			impetusLossEnemy = 0;
		}

		public int DeterminationChangePlayer { get => determinationChangePlayer; }

		public int DeterminationChangeEnemy { get => -determinationChangePlayer; }

		public int ImpetusLossPlayer { get => impetusLossPlayer; set => impetusLossPlayer = value; }

		public int ImpetusLossEnemy { get => impetusLossEnemy; set => impetusLossEnemy = value; }

		public CravenPenalty CravenPenalty { get => cravenPenalty; }
	}
}
