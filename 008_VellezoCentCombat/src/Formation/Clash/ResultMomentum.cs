using Vellezo.Cent.Common.Rng;
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using Vellezo.Cent.Common.Utils;

namespace Vellezo.Cent.Combat.Formation.Clash
{
	/// <summary>
	///     The result of a Momentum Clash
	/// </summary>
	/// <remarks>
	///     A Momentum Clash gives more importance on the prologue of the conflict, having effects for large areas
	///         of the Battalion Stats. A Clash of this type also has an obligation to hold a number of repeated rolls
	///         to decide the outcome.
	/// </remarks>
	public class ResultMomentum : ClashResult
	{
		/// <summary>
		/// This is false only for the constructor that takes no rolls.
		/// </summary>
		private readonly bool isClash;

		private readonly DeterminationMomentumResult determinationChanges;

		// Tools to determine the total momentum gained
		private readonly IMomentumGainedMeter momentumGainedMeter;

		// Momentum-related, due to wasted points from not holding ground, losing front or winning by default.
		private int lossByImbalancePlayer;
		private int lossByImbalanceEnemy;

		/// <summary> Loss of a part of the Momentum gain when the active Formation Pivots. </summary>
		private int lossByPivotPlayer;

		/// <summary> Losses inflicted by the Shifting of a Commitment (two turns in a row). </summary>
		private CommitmentShiftDamage lossByCommitmentShift;

		/// <summary>
		/// Used when a clash happened, with its rolls.
		/// </summary>
		public ResultMomentum(
			IEnumerable<RollResult> rolls,
			DeterminationMomentumResult determinationChanges,
			IMomentumGainedMeter momentumGainedMeter,
			EndOfTurnConsequenceSet endOfTurnConsequences
		) : base(rolls, endOfTurnConsequences)
		{
			// Optional losses start zeroed here. Pivot loss keeps its default of 0.
			this.isClash = true;

			this.determinationChanges = determinationChanges;

			this.momentumGainedMeter = momentumGainedMeter;

			DefaultOptionalFields();
		}
		
		/// <summary>
		/// Used when no clash happened. Rolls is empty, so the momentum meter has to work without
		/// rolls, for example by commitment.
		/// </summary>
		public ResultMomentum(
			DeterminationMomentumResult determinationChanges,
			IMomentumGainedMeter momentumGainedMeter,
			EndOfTurnConsequenceSet endOfTurnConsequences
		) : base(Enumerable.Empty<RollResult>(), endOfTurnConsequences)
		{
			this.isClash = false;

			this.determinationChanges = determinationChanges;

			this.momentumGainedMeter = momentumGainedMeter;

			DefaultOptionalFields();
		}

		public bool IsClash { get => isClash; }

		public DeterminationMomentumResult DeterminationChanges { get => determinationChanges; }

		/// <summary> The amount of Momentum gained by the active Formation in this clash. </summary>
		public int MomentumGained { get => momentumGainedMeter.MomentumGained(); }

		public int LossByImbalancePlayer { get => lossByImbalancePlayer; set => lossByImbalancePlayer = value; }

		public int LossByImbalanceEnemy { get => lossByImbalanceEnemy; set => lossByImbalanceEnemy = value; }

		public int LossByPivotPlayer { get => lossByPivotPlayer; set => lossByPivotPlayer = value; }

		public CommitmentShiftDamage LossByCommitmentShift { get => lossByCommitmentShift; set => lossByCommitmentShift = value; }

		private void DefaultOptionalFields()
		{
			this.lossByImbalancePlayer = 0;
			this.lossByImbalanceEnemy = 0;

			// A zero-valued shift damage instead of null, so readers can use it without a null
			// check.
			this.lossByCommitmentShift = new CommitmentShiftDamage(0, false);
		}

	}
}
