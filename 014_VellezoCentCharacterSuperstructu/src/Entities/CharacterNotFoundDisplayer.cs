/*
 * Shows a configured "not found" message as an alert through AlertDispatcher, localizing the text
 * each time it is displayed.
 */
using Vellezo.Cent.Common.Attributes;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Modal.Alerts;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities
{
	public class CharacterNotFoundDisplayer : ScriptableObject
	{
		[SerializeField]
		private LocalizableText notFoundMessage;

		public void DisplayNotFoundMessage() => AlertDispatcher.Dispatch(notFoundMessage.GetLocalizedText());

		private void OnValidate() => this.TriggerOnValidate();
	}
}
