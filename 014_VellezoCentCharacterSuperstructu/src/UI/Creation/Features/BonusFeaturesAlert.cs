/*
 * Turns three inspector-assigned localizable texts into alerts. Each public method localizes its
 * text at call time and hands the result to AlertDispatcher.Dispatch, keeping no state between
 * calls.
 */
using Vellezo.Cent.Localization;
using Vellezo.Cent.Modal.Alerts;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Creation.Features
{
	public class BonusFeaturesAlert : MonoBehaviour
	{
		[SerializeField]
		private LocalizableText alertLimitReached;
		[SerializeField]
		private LocalizableText alertSelectionDenied;
		[SerializeField]
		private LocalizableText alertRemovalDenied;

		/// <summary>
		/// Localizing on every call means the message follows the language active at that moment.
		/// </summary>
		public void LimitReached()
		{
			AlertDispatcher.Dispatch(alertLimitReached.GetLocalizedText());
		}

		public void SelectionDenied()
		{
			AlertDispatcher.Dispatch(alertSelectionDenied.GetLocalizedText());
		}

		public void RemovalDenied()
		{
			AlertDispatcher.Dispatch(alertRemovalDenied.GetLocalizedText());
		}


		#region Editor operations
		private void OnValidate()
		{

		}
		#endregion
	}
}
