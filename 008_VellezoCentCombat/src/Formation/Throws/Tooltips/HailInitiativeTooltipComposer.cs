using UnityEngine;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Common.Utils;

namespace Vellezo.Cent.Combat.Formation.Throws.Tooltips
{
	/*
	 * Scriptable Object managing the text to be displayed in tooltips for the modifiers involving the throw initiative
	 * in a Hail Throw.
	 *
	 * Main implementation for normal settings: it assumes that the modifiers are applied in all circumstances.
	 */
	public class HailInitiativeTooltipComposer : ScriptableObject
	{
		[SerializeField]
		LocalizableText title;

		[SerializeField]
		LocalizableText modifiers;

		[SerializeField]
		LocalizableText success;

		[SerializeField]
		LocalizableText failure;

		[Space]

		[SerializeField]
		protected HailConfiguration hailSettings;

		public string Title { get { return title.GetLocalizedText(); } }
		public string Modifiers { get { return modifiers.GetLocalizedText(); } }

		public string GetSuccess()
		{
			//Text: "Add ^PAR1^ to the total modifiers for an Opening Hail."

			LocalizationParameterSetter textSetter = new LocalizationParameterSetter(success.GetLocalizedText());
			// The sign is forced so the bonus reads as an addition, e.g. 2 becomes +2.
			textSetter.SetParam("PAR1", ReadableValue.NumberToString(hailSettings.ThrowInitiative, prependPlus: true));

			return textSetter.Text;
		}

		/// <summary>
		/// The base version has no parameters; subclasses may fill placeholders in the same text.
		/// </summary>
		public virtual string GetFailure()
		{
			//Text: "In case of a tie, use the default rule (the player's pole will always have the first initiative)."
			return failure.GetLocalizedText();
		}

		void OnValidate()
		{
		}
	}
}
