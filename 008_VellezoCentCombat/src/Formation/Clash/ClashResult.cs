using Vellezo.Cent.Common.Rng;
using System.Collections.Generic;

namespace Vellezo.Cent.Combat.Formation.Clash
{
	/// <summary>
	///     Abstract class representing a Clash and its results
	/// </summary>
	/// <remarks>
	///     It is meant to be inherited by classes representing each type of Clash and thus making it
	///         simpler to construct objects of each type. They're also implemented so as to provide getters for
	///         the parameters throughout the Clash.
	/// </remarks>
	public abstract class ClashResult
	{
		/// <summary>
		/// The same sequence is exposed by Rolls and counted by subclasses. A lazy sequence would
		/// be re-enumerated on each count.
		/// </summary>
		protected readonly IEnumerable<RollResult> rolls;

		protected readonly EndOfTurnConsequenceSet endOfTurnConsequences;

		private int cohesionDamage;

		private bool isPlayerActive;

		public ClashResult(IEnumerable<RollResult> rolls, EndOfTurnConsequenceSet endOfTurnConsequences)
		{
			this.rolls = rolls;
			this.endOfTurnConsequences = endOfTurnConsequences;

			// Defaults to the enemy being active until a caller sets this.
			isPlayerActive = false;
		}

		/// <summary> Determines whether the player was the active formation. </summary>
		/// <value><c>true</c> if the player is the active formation; <c>false</c> if the enemy is.</value>
		public bool IsPlayerActive { get => isPlayerActive; set => isPlayerActive = value; }

		/// <summary>
		/// Set by the caller after construction; it stays 0 until then.
		/// </summary>
		public int CohesionDamage { get => cohesionDamage; set => cohesionDamage = value; }

		public IEnumerable<RollResult> Rolls { get => rolls; }

		public EndOfTurnConsequenceSet EndOfTurnConsequences { get => endOfTurnConsequences; }
	}
}
