/*
 * Builds the specialization help text by joining four localized paragraphs separated by blank
 * lines. The second paragraph has its PAR1 and PAR2 placeholders filled with the configured
 * specialization bonus and non-specialization penalty as percentages.
 */
using System.Text;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training
{
	public class SpecializationInfoComposer : ScriptableObject
	{
		[SerializeField]
		private LocalizableText infoIntro;
		[SerializeField]
		private LocalizableText infoConsequence;
		[SerializeField]
		private LocalizableText infoStress;
		[SerializeField]
		private LocalizableText infoMaxed;
		[SerializeField]
		private SpecializationConfiguration specializationSettings;

		public string ComposeText()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.AppendLine(infoIntro.GetLocalizedText());

			LocalizationParameterSetter consequenceSetter = new LocalizationParameterSetter(infoConsequence.GetLocalizedText());

			// Multipliers become percentage changes: 1.25 gives a 0.25 bonus, and a
			// non-specialization multiplier of 0.8 gives a 0.2 penalty.
			var specializationBonus = specializationSettings.SpecializationMultiplier - 1;
			var nonSpecializationPenalty = 1 - specializationSettings.NonSpecializationMultiplier;

			consequenceSetter.SetParam("PAR1", ReadableValue.ReadablePercentage(specializationBonus, false));
			consequenceSetter.SetParam("PAR2", ReadableValue.ReadablePercentage(nonSpecializationPenalty, false));

			// Each AppendLine() with no argument adds a blank line between paragraphs.
			stringBuilder.AppendLine();
			stringBuilder.AppendLine(consequenceSetter.Text);

			stringBuilder.AppendLine();
			stringBuilder.AppendLine(infoStress.GetLocalizedText());

			stringBuilder.AppendLine();
			stringBuilder.AppendLine(infoMaxed.GetLocalizedText());

			return stringBuilder.ToString();
		}

		private void OnValidate()
		{


		}
	}
}
