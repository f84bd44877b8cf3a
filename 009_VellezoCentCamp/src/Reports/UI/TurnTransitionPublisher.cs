using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using Vellezo.Cent.Common.UI;

namespace Vellezo.Cent.Camp.Reports.UI
{
	///<summary>
	/// Handles the display of the passed turn's reports on the UI
	///</summary>
	public class TurnTransitionPublisher : MonoBehaviour
	{
		/// <summary>
		/// The log container stays hidden until the first non-empty section is published, so a turn
		/// with nothing to report never shows it.
		/// </summary>
		[SerializeField, Tooltip("The low-level log publisher")]
		private LogPublisher logPublisher;
		
		[SerializeField]
		private CanvasGroup cgLogContainer;



		///<summary>Clears the log text, hiding the log</summary>

		public void ClearLog()
		{
			// Hides the container before clearing, so the emptied log is never shown.
			CanvasGroupManipulator.Hide(cgLogContainer);
			logPublisher.Clear();
		}



		///<summary>Publish the changes to the base statistics to the log</summary>
		///<param name="log">The record of changes in the turn</param>

		public IEnumerator Publish(TurnTransitionReportText log)
		{
			// Shared across the three sections through ShowLog, so the container is shown at most
			// once per Publish call.
			bool isLogVisible = false;

			if (log.StatChangesText.Count > 0)
			{
				ShowLog(ref isLogVisible);
				// Each section waits for the previous one to finish, keeping the order stat
				// changes, then stability, then pay.
				yield return StartCoroutine(logPublisher.Publish(log.StatChangesText));
			}

			if (log.StabilityApplicationText.Count > 0)
			{
				ShowLog(ref isLogVisible);
				yield return StartCoroutine(logPublisher.Publish(log.StabilityApplicationText));
			}

			if (log.PayText.Count > 0)
			{
				ShowLog(ref isLogVisible);
				yield return StartCoroutine(logPublisher.Publish(log.PayText));
			}

			// Raised even when every section was empty, so listeners always get a completion
			// signal; the event arguments are null.
			PublishingCompleted?.Invoke(this, null);
		}

		public void Hide()
		{
			CanvasGroupManipulator.Hide(cgLogContainer);
		}



		/// <summary> Shows the log window if it has not been shown since last cleared. </summary>
		private void ShowLog(ref bool isLogAlreadyVisible)
		{
			// Leaves the container alone once it is shown, so later sections do not show it again.
			if (!isLogAlreadyVisible)
			{
				CanvasGroupManipulator.Show(cgLogContainer);
				isLogAlreadyVisible = true;
			}
		}



		private void OnValidate()
		{

		}

		public event EventHandler PublishingCompleted;
	}
}
