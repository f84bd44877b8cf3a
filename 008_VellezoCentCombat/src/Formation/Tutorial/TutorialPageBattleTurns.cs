/*
 * Builds the battle turns tutorial page from five sections covering momentum and advantage,
 * filling numeric placeholders from the clash settings so the text matches the tuned values.
 * Sections appear in field order; momentumReset and advantageConflicts pass through without
 * parameters.
 */
using UnityEngine;
using System.Collections.Generic;
using Vellezo.Cent.Combat.Formation.Clash;
using Vellezo.Cent.Common.Tutorial;
using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Combat.Formation.Engagement;
using Vellezo.Cent.Combat.Formation.Clash;
using Vellezo.Cent.Modal;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Common.Utils;

namespace Vellezo.Cent.Combat.Formation.Tutorial {
	public class TutorialPageBattleTurns : TutorialPage {

		[SerializeField] private TutorialSection momentumGain = default;
		[SerializeField] private TutorialSection momentumReset = default;
		[SerializeField] private TutorialSection advantage = default;
		[SerializeField] private TutorialSection advantageConflicts = default;
		[SerializeField] private TutorialSection advantageDamage = default;
		[SerializeField][Space] private ClashConfiguration clashSettings = default;

		public override TutorialPagePresentation GetPresentation() {
			List<TutorialSectionPresentation> tutorialSections = new List<TutorialSectionPresentation>();

			// PAR1 and PAR2 take the clash settings' MomentumRepetitions and MomentumDamage as raw
			// numbers, with no sign or percentage formatting.
			LocalizationParameterSetter momentumGainText = new LocalizationParameterSetter(momentumGain.Text);
			momentumGainText.SetParam ("PAR1", clashSettings.MomentumRepetitions);
			momentumGainText.SetParam ("PAR2", clashSettings.MomentumDamage);
			tutorialSections.Add (new TutorialSectionPresentation (momentumGainText.Text, momentumGain.VisualPrefab));
			tutorialSections.Add (new TutorialSectionPresentation (momentumReset.Text, momentumReset.VisualPrefab));

			// Only PAR1 is filled here, with AdvantageRepetitions.
			LocalizationParameterSetter advantageText = new LocalizationParameterSetter(advantage.Text);
			advantageText.SetParam ("PAR1", clashSettings.AdvantageRepetitions);

			tutorialSections.Add (new TutorialSectionPresentation (advantageText.Text, advantage.VisualPrefab));

			tutorialSections.Add (new TutorialSectionPresentation (advantageConflicts.Text, advantageConflicts.VisualPrefab));

			// Each parameterised section gets its own LocalizationParameterSetter built from that
			// section's template, so the PAR1 names used in different sections don't collide.
			LocalizationParameterSetter advantageDamageText = new LocalizationParameterSetter(advantageDamage.Text);
			advantageDamageText.SetParam ("PAR1", clashSettings.AdvantageBaseDamage);

			tutorialSections.Add (new TutorialSectionPresentation (advantageDamageText.Text, advantageDamage.VisualPrefab));

			return new TutorialPagePresentation (tutorialSections);
		}

		protected override void OnValidate() {
			base.OnValidate ();
		}
	}
}
