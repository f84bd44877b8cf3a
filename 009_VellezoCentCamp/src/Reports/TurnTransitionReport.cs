using System.Collections.Generic;

namespace Vellezo.Cent.Camp.Reports
{
	///<summary>
	/// Represents the information produced by all turn transitions in a specific turn, holding history.
	/// Also used to combine said information into a single output.
	///</summary>
	public class TurnTransitionReport
	{
		/// <summary>
		/// The three reports are fixed at construction; only the stability flag and the pay can
		/// change afterwards.
		/// </summary>
		private PlayerChangeReport playerChangeReport;
		private CenturyChangeReport centuryChangeReport;
		private IReadOnlyCollection<LegionaryChangeReport> legionaryChangeReports;

		/// <summary>
		/// Starts false and zero, so a turn in which neither is registered reads as no stability
		/// applied and no pay received.
		/// </summary>
		private bool turnStabilityApplied;
		private int playerPayReceived;



		public TurnTransitionReport(PlayerChangeReport playerChangeReport, CenturyChangeReport centuryChangeReport, IReadOnlyCollection<LegionaryChangeReport> legionaryChangeReports)
		{
			this.playerChangeReport = playerChangeReport;
			this.centuryChangeReport = centuryChangeReport;
			this.legionaryChangeReports = legionaryChangeReports;

			this.turnStabilityApplied = false;
			this.playerPayReceived = 0;
		}



		/// <summary> The record of changes made to the player </summary>
		public PlayerChangeReport PlayerChangeReport => playerChangeReport;

		/// <summary> The record of changes made to the century </summary>
		public CenturyChangeReport CenturyChangeReport => centuryChangeReport;

		/// <summary> The records of changes made to legionaries in the century </summary>
		public IReadOnlyCollection<LegionaryChangeReport> LegionaryChangeReports => legionaryChangeReports;

		///<summary> If the stability application has been done </summary>
		public bool TurnStabilityApplied => turnStabilityApplied;

		///<summary> The amount of pay received by the player </summary>
		public int PlayerPayReceived => playerPayReceived;



		///<summary> Registers that the stability application has been made </summary>
		///<param name="stabilityApplied"> If the stability application has been done </param>
		public void RegisterStabilityApplication(bool stabilityApplied)
		{
			// Overwrites rather than accumulates, so the last call in a turn wins.
			turnStabilityApplied = stabilityApplied;
		}

		///<summary> Registers the amount of pay received by the player </summary>
		///<param name="payReceived"> The amount of pay received by the player </param>
		public void RegisterPlayerPay(int payReceived)
		{
			// Overwrites the previous amount; two calls in one turn keep only the second value,
			// not their sum.
			playerPayReceived = payReceived;
		}
	}
}
