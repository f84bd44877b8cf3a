/*
 * Joins message parts into one alert text and raises a static event carrying it, the continue
 * action and the minimum display time; the short overloads pass no action and zero time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using JetBrains.Annotations;
using UnityEngine.Assertions;
using UnityEngine.Events;

namespace Vellezo.Cent.Modal.Alerts
{
	public static class AlertDispatcher
	{
		public static event EventHandler<AlertEventArgs> MessageDispatched;

		public static void Dispatch(IEnumerable<string> messagePart)
		{
			Dispatch(messagePart, null, 0);
		}

		public static void Dispatch(IEnumerable<string> messageParts, [CanBeNull] UnityAction actionOnContinue, float forceDisplayTime)
		{
			IEnumerator<string> alertMessages = messageParts.Where(mp => !String.IsNullOrEmpty(mp)).GetEnumerator();

			// When every part is null or empty, nothing is raised, so listeners never receive a
			// blank alert.
			if (!alertMessages.MoveNext())
			{
				return;
			}

			var alertMessage = new StringBuilder(alertMessages.Current);

			// Parts are separated by Environment.NewLine, e.g. "A", "", "B" becomes "A" newline
			// "B".
			while (alertMessages.MoveNext())
			{
				alertMessage.Append(Environment.NewLine);
				alertMessage.Append(alertMessages.Current);
			}

			Dispatch(alertMessage.ToString(), actionOnContinue, forceDisplayTime);
		}

		public static void Dispatch(string message)
		{
			Dispatch(message, null, 0);
		}

		public static void Dispatch(string message, [CanBeNull] UnityAction actionOnContinue, float forceDisplayTime)
		{
			MessageDispatched?.Invoke(null, new AlertEventArgs(message, actionOnContinue, forceDisplayTime));
		}
	}
}
