/*
 * Builds the battle commitment tutorial page as three sections in fixed order: intro, special
 * orders, then the imbalance section with its placeholders filled from the imbalance settings.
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
	public class TutorialPageBattleCommitment : TutorialPage {

		[SerializeField] private TutorialSection intro = default;
		[SerializeField] private TutorialSection specialOrders = default;
		[SerializeField] private TutorialSection imbalance = default;
		[SerializeField][Space] private ImbalanceConfiguration imbalanceSettings = default;

		public override TutorialPagePresentation GetPresentation() {
			List<TutorialSectionPresentation> tutorialSections = new List<TutorialSectionPresentation>();

			tutorialSections.Add (new TutorialSectionPresentation (intro.Text, intro.VisualPrefab));
			tutorialSections.Add (new TutorialSectionPresentation (specialOrders.Text, specialOrders.VisualPrefab));

			// PAR1 receives the negated boundary as a plain number, and PAR2 receives the boundary
			// formatted by ReadableValue.NumberToString with its flag set. A boundary of 20
			// therefore gives -20 for PAR1, and the template text decides where each value
			// appears.
			LocalizationParameterSetter imbalanceText = new LocalizationParameterSetter(imbalance.Text);
			imbalanceText.SetParam ("PAR1", -imbalanceSettings.NormalBoundary);
			imbalanceText.SetParam ("PAR2", ReadableValue.NumberToString(imbalanceSettings.NormalBoundary, true));
			tutorialSections.Add (new TutorialSectionPresentation (imbalanceText.Text, imbalance.VisualPrefab));

			return new TutorialPagePresentation (tutorialSections);
		}

		protected override void OnValidate() {
			base.OnValidate ();
		}
	}
}
