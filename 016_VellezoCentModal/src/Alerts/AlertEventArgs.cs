/*
 * Carries one alert's text, optional continue action and minimum display time from the dispatcher
 * to the event's listeners; values are set once in the constructor.
 */
using JetBrains.Annotations;
using UnityEngine.Events;

namespace Vellezo.Cent.Modal.Alerts
{
	public class AlertEventArgs : System.EventArgs
	{
		public AlertEventArgs([NotNull] string message, [CanBeNull] UnityAction actionOnContinue, float forceDisplayTime)
		{
			Message = message;
			ForceDisplayTime = forceDisplayTime;
			ActionOnContinue = actionOnContinue;
		}

		public string Message { get; private set; }
		public float ForceDisplayTime { get; private set; }
		public UnityAction ActionOnContinue { get; private set; }
	}
}
