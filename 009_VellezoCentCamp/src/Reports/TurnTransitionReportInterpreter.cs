using System.Collections.Generic;

using UnityEngine;

namespace Vellezo.Cent.Camp.Reports
{
	/// <summary> Turns the records of character changes into strings </summary>
	public class TurnTransitionReportInterpreter : ScriptableObject
	{
		/// <summary>
		/// Both interpreters are assigned in the inspector; if either is left empty,
		/// InterpretReports throws a NullReferenceException.
		/// </summary>
		[SerializeField, Tooltip("Interpreter for Stat Changes")]
		private StatsReportInterpreter statsReportInterpreter;
		
		[SerializeField, Tooltip("Interpreter for the regular pay")]
		private PayReportInterpreter payReportInterpreter;



		///<summary>
		///Interprets all reports for a turn transition into text
		///</summary>
		///<param name="reports"> The reports to interpret </param>
		///<returns> The text describing the changes </returns>
		public TurnTransitionReportText InterpretReports(TurnTransitionReport reports)
		{
			// The stability text is never filled here, so its getter returns an empty collection
			// and the publisher skips that section.
			TurnTransitionReportText reportText = new TurnTransitionReportText();

			reportText.StatChangesText = statsReportInterpreter.InterpretReports(reports.PlayerChangeReport, reports.CenturyChangeReport, reports.LegionaryChangeReports);

			string payText = payReportInterpreter.PayReport(reports.PlayerPayReceived);
			// Pay text that is null, empty or whitespace leaves PayText unset, so the publisher
			// shows no pay section at all.
			if (!string.IsNullOrWhiteSpace(payText))
			{
				reportText.PayText = new List<string>() { payText };
			}

			return reportText;
		}



		private void OnValidate()
		{
		}
	}
}
