using UnityEngine.Events;

namespace Vellezo.Cent.Modal.Alerts
{
	/// <summary>
	/// Internal structure for alert content sharing
	/// </summary>
	public class AlertData
	{
		/// <summary>
		/// Values are stored as given, with no check; a zero ForceDisplayTime means no minimum
		/// display time is requested.
		/// </summary>
		public AlertData(string message, UnityAction actionOnClose, float forceDisplayTime)
		{
			Message = message;
			ActionOnClose = actionOnClose;
			ForceDisplayTime = forceDisplayTime;
		}

		/// <summary>
		/// Message displayed in the alert
		/// </summary>
		public string Message { get; private set; }

		/// <summary>
		/// Optional action performed on alert closure
		/// </summary>
		public UnityAction ActionOnClose { get; private set; }

		/// <summary>
		/// Optional minimum time to display the alert.
		/// Does not apply to all platform, by example on PC where spurious alert are avoided by player
		/// controls
		/// </summary>
		public float ForceDisplayTime { get; private set; }
	}
}
