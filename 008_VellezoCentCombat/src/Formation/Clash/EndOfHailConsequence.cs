using System.Linq;
using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Formation.Clash
{
	/// <summary>
	///     The cost resulting from the end of both sides having potentially wasted their Hail
	///         due to a zero Resource in the current Round
	/// </summary>
	public class EndOfHailConsequence
	{
		/// <summary>
		/// Stored from the player's view; the enemy value is derived by negation.
		/// </summary>
		private readonly int determinationChangePlayer;

		public EndOfHailConsequence(
			int determinationChangePlayer
		)
		{
			this.determinationChangePlayer = determinationChangePlayer;
		}

		public int DeterminationChangePlayer { get => determinationChangePlayer; }

		public int DeterminationChangeEnemy { get => -determinationChangePlayer; }
	}
}
