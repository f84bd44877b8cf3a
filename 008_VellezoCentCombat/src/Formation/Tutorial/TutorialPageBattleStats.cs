/*
 * Builds the battle stats tutorial page as seven sections in display order: intro, cohesion, goal,
 * front, front defense, determination and conclusion. Only the front section carries a
 * placeholder, filled from the cohesiveness settings. The other sections pass their text and
 * visual prefab through unchanged.
 */
using UnityEngine;
using System.Collections.Generic;
using Vellezo.Cent.Common.Tutorial;
using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Combat.Formation.Engagement;
using Vellezo.Cent.Combat.Formation.Clash;
using Vellezo.Cent.Modal;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Common.Utils;

namespace Vellezo.Cent.Combat.Formation.Tutorial {
	public class TutorialPageBattleStats : TutorialPage {

		[SerializeField] private TutorialSection intro = default;
		[SerializeField] private TutorialSection cohesion = default;
		[SerializeField] private TutorialSection goal = default;
		[SerializeField] private TutorialSection front = default;
		[SerializeField] private TutorialSection frontDefense = default;
		[SerializeField] private TutorialSection determination = default;
		[SerializeField] private TutorialSection conclusion = default;
		[SerializeField][Space] private CohesivenessConfiguration cohesivenessSettings = default;
		[SerializeField] private IndividualInfluenceConfiguration individualInfluenceSettings = default;
		[SerializeField] private DeterminationConfiguration determinationSettings = default;

		public override TutorialPagePresentation GetPresentation() {
			// A fresh list is built on each call, so each presentation reflects the current
			// settings.
			List<TutorialSectionPresentation> tutorialSections = new List<TutorialSectionPresentation>();

			tutorialSections.Add (new TutorialSectionPresentation (intro.Text, intro.VisualPrefab));
			tutorialSections.Add (new TutorialSectionPresentation (cohesion.Text, cohesion.VisualPrefab));
			tutorialSections.Add (new TutorialSectionPresentation (goal.Text, goal.VisualPrefab));

			LocalizationParameterSetter frontText = new LocalizationParameterSetter(front.Text);
			// The maximum front cohesion ratio is rendered with ReadablePercentage, the same call
			// TooltipStrategyFront uses, so both show the ratio alike; the false flag is passed
			// straight to that formatter.
			frontText.SetParam ("PAR1", ReadableValue.ReadablePercentage(cohesivenessSettings.FrontCohesionMaxRatio, false));
			tutorialSections.Add (new TutorialSectionPresentation (frontText.Text, front.VisualPrefab));

			tutorialSections.Add (new TutorialSectionPresentation (frontDefense.Text, frontDefense.VisualPrefab));
			tutorialSections.Add (new TutorialSectionPresentation (determination.Text, determination.VisualPrefab));
			tutorialSections.Add (new TutorialSectionPresentation (conclusion.Text, conclusion.VisualPrefab));

			return new TutorialPagePresentation (tutorialSections);
		}

		protected override void OnValidate() {
			base.OnValidate ();
		}
	}
}
