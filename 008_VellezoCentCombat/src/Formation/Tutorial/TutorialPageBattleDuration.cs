/*
 * Builds the battle duration tutorial page from three inspector-assigned sections, filling the
 * cohort section's placeholders from the engagement timer settings.
 */
using UnityEngine;
using System.Collections.Generic;
using Vellezo.Cent.Common.Tutorial;
using Vellezo.Cent.Combat.Formation.Engagement;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Combat.Formation.Tutorial {

	public class TutorialPageBattleDuration : TutorialPage {

		[SerializeField] private TutorialSection intro = default;
		[SerializeField] private TutorialSection length = default;
		[SerializeField] private TutorialSection cohort = default;
		[SerializeField][Space] private EngagementTimerConfiguration timerSettings = default;

		public override TutorialPagePresentation GetPresentation() {
			List<TutorialSectionPresentation> tutorialSections = new List<TutorialSectionPresentation>();

			tutorialSections.Add (new TutorialSectionPresentation (intro.Text, intro.VisualPrefab));
			tutorialSections.Add (new TutorialSectionPresentation (length.Text, length.VisualPrefab));

			// PAR1 and PAR2 take the descriptions of the Disengaging and AlmostDisengaged
			// statuses, so changing those descriptions in the timer settings changes this text
			// without touching the localized template.
			LocalizationParameterSetter cohortText = new LocalizationParameterSetter(cohort.Text);
			cohortText.SetParam ("PAR1", timerSettings.GetEngagementStatus(EngagementCohort.Disengaging).Description);
			cohortText.SetParam ("PAR2", timerSettings.GetEngagementStatus(EngagementCohort.AlmostDisengaged).Description);
			tutorialSections.Add (new TutorialSectionPresentation (cohortText.Text, cohort.VisualPrefab));

			return new TutorialPagePresentation (tutorialSections);
		}

		protected override void OnValidate() {
			base.OnValidate ();
		}
	}
}
