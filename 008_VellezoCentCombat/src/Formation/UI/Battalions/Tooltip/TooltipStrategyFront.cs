/*
 * Builds the front cohesion tooltip: it instantiates the list tooltip prefab under the given
 * container, fills a TooltipComposition with a summary part and a detail part, and hands it to the
 * tooltip for display. Every number in the text comes from the serialized cohesiveness settings
 * and the two formation efficacy assets, inserted into localized templates through
 * LocalizationParameterSetter. The detail gives the ratio, a below-base band and a below-danger
 * band, each with its momentum and damage rows. It ends with the no-front damage multipliers for
 * common and pole weapons.
 */
using UnityEngine;
using Vellezo.Cent.Combat.Formation.Engagement;
using Vellezo.Cent.Common;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Combat.Formation.Battalions.Stats.Tooltips;
using Vellezo.Cent.Combat.Formation.Clash;
using Vellezo.Cent.Combat.Formation.Engagement;
using Vellezo.Cent.Items.Weapons;
using Vellezo.Cent.Items.Weapons.Formation;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.Utils;

namespace Vellezo.Cent.Combat.Formation.UI.Battalions.Tooltip {

	public class TooltipStrategyFront : MonoBehaviour, ITooltipStrategy {

		[SerializeField] private FrontTooltipText composer = default;
		[SerializeField] private HeadlineTooltipText headlinesComposer = default;
		[SerializeField] private CohesivenessConfiguration cohesivenessSettings = default;
		[SerializeField]
		[Tooltip("Formation efficacy of a common weapon using a standard No Front Damage Multiplier")]
		private FormationEfficacy formationEfficacyTypical = default;
		[SerializeField]
		[Tooltip("Formation efficacy using the typical No Front Damage Multiplier of pole weapons")]
		private FormationEfficacy formationEfficacyPole = default;
		[Space]
		[SerializeField] private TextListTooltip tooltipPrefab = default;

		public GameObject LaunchTooltip(Transform container) {
			TextListTooltip tooltip = Instantiate (tooltipPrefab, container);

			// Entries appear in the order they are added; the headline entries are the ones added
			// with true as the second argument.
			TooltipComposition composition = new TooltipComposition (composer.Title);

			composition.Add (headlinesComposer.Summary, true);
			composition.Add (composer.SummaryFunction);
			// The summary threshold text gets FrontBase as PAR1 and FrontDanger as PAR2; the same
			// two values head the detail bands below.
			LocalizationParameterSetter thresholdText = new LocalizationParameterSetter (composer.SummaryThreshold);
			thresholdText.SetParam ("PAR1", cohesivenessSettings.FrontBase);
			thresholdText.SetParam ("PAR2", cohesivenessSettings.FrontDanger);
			composition.Add (thresholdText.Text);

			composition.Add (headlinesComposer.Detail, true);

			// Band rows are added with level 1 beneath the plain header entries, and the
			// multiplier rows use Level1 + 1, that is level 2.
			int Level1 = 1;
			LocalizationParameterSetter ratioText = new LocalizationParameterSetter(composer.RatioTemplate);
			ratioText.SetParam ("PAR1", ReadableValue.ReadablePercentage (cohesivenessSettings.FrontCohesionMaxRatio, false));
			composition.Add (ratioText.Text);
			composition.Add (composer.Absorption);

			LocalizationParameterSetter headerLow = new LocalizationParameterSetter (composer.HeaderLow);
			headerLow.SetParam ("PAR1", cohesivenessSettings.FrontBase);
			composition.Add (headerLow.Text);

			LocalizationParameterSetter rowMomentum = new LocalizationParameterSetter(composer.RowMomentum);
			// NumberToString with its flag set formats the penalty for display; the same call
			// formats all four band values.
			rowMomentum.SetParam ("PAR1", ReadableValue.NumberToString (cohesivenessSettings.ClashPenaltyBelowBase, true));
			composition.Add (rowMomentum.Text, Level1);

			LocalizationParameterSetter rowDamage = new LocalizationParameterSetter(composer.RowDamage);
			rowDamage.SetParam ("PAR1", ReadableValue.NumberToString (cohesivenessSettings.DamageIncrementBelowBase, true));
			composition.Add (rowDamage.Text, Level1);

			LocalizationParameterSetter headerDanger = new LocalizationParameterSetter (composer.HeaderDanger);
			headerDanger.SetParam ("PAR1", cohesivenessSettings.FrontDanger);
			composition.Add(headerDanger.Text);

			// The RowMomentum and RowDamage templates are reused for the danger band with the
			// danger values. A fresh setter is made from each template instead of reusing the
			// setters already filled for the base band.
			LocalizationParameterSetter rowMomentumDanger = new LocalizationParameterSetter(composer.RowMomentum);
			rowMomentumDanger.SetParam ("PAR1", ReadableValue.NumberToString (cohesivenessSettings.ClashPenaltyBelowDanger, true));
			composition.Add (rowMomentumDanger.Text, Level1);

			LocalizationParameterSetter rowDamageDanger = new LocalizationParameterSetter(composer.RowDamage);
			rowDamageDanger.SetParam ("PAR1", ReadableValue.NumberToString (cohesivenessSettings.DamageIncrementBelowDanger, true));
			composition.Add (rowDamageDanger.Text, Level1);

			LocalizationParameterSetter damageMultiplier = new LocalizationParameterSetter(composer.RowDamageMultiplier);
			// Both multipliers are inserted as raw values, unlike the formatted band values above.
			damageMultiplier.SetParam ("PAR1", formationEfficacyTypical.NoFrontDamageMultiplier);
			composition.Add (damageMultiplier.Text, Level1 + 1);

			LocalizationParameterSetter damageMultiplierPole = new LocalizationParameterSetter(composer.RowDamageMultiplierPole);
			damageMultiplierPole.SetParam ("PAR1", formationEfficacyPole.NoFrontDamageMultiplier);
			composition.Add (damageMultiplierPole.Text, Level1 + 1);

			tooltip.DisplayTooltip (composition);

			// The caller receives the instantiated GameObject; nothing here destroys it.
			return tooltip.gameObject;
		}

		void OnValidate() {
		}
	}
}
