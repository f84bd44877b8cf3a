/*
 * Builds the imbalance tooltip from a list tooltip prefab. It first summarizes the commitment
 * mechanic and its normal range. A detail part then lists how each serialized commitment varies
 * imbalance and the effects above and below the normal boundary, all valued from the imbalance
 * settings.
 */
using UnityEngine;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Combat.Formation.Battalions.Stats.Tooltips;
using Vellezo.Cent.Combat.Formation.Clash;
using Vellezo.Cent.Combat.Formation.Engagement;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.Utils;
namespace Vellezo.Cent.Combat.Formation.UI.Battalions.Tooltip {

	public class TooltipStrategyImbalance : MonoBehaviour, ITooltipStrategy {

		[SerializeField] private ImbalanceTooltipText composer = default;
		[SerializeField] private HeadlineTooltipText headlinesComposer = default;
		[SerializeField] private Commitment[] commitments = default;
		[SerializeField] private ImbalanceConfiguration imbalanceSettings = default;
		[SerializeField][Space] private TextListTooltip tooltipPrefab = default;

		public GameObject LaunchTooltip(Transform container) {
			TextListTooltip tooltip = Instantiate (tooltipPrefab, container);

			TooltipComposition composition = new TooltipComposition(composer.Title);

			composition.Add (headlinesComposer.Summary, true);
			composition.Add (composer.SummaryCommitment);
			composition.Add (composer.GetSummaryRange(imbalanceSettings.NormalBoundary));
			
			composition.Add(headlinesComposer.Detail, true);

			int Level1 = 1;

			composition.Add (composer.GetVariationIntro (imbalanceSettings.Limit));

			// One row is added for each commitment, in array order; an empty array adds no rows.
			foreach (Commitment c in commitments) {
				composition.Add (composer.CommitmentVariation (c), Level1);
			}

			composition.Add (composer.GetHeaderAbove(imbalanceSettings.NormalBoundary));

			// The clash capacity and cohesion rows are built once and added under both headers, so
			// the same element objects appear twice in the composition.
			TooltipElement rowClashCapacity = new TooltipElement (composer.GetRowClashCapacity(imbalanceSettings.ClashPenalty), Level1);
			TooltipElement rowFatigue = new TooltipElement (composer.GetRowFatigue(imbalanceSettings.FatigueIncrement), Level1);
			TooltipElement rowCohesion = new TooltipElement (composer.GetRowCohesion(imbalanceSettings.DamageSuffered), Level1);

			composition.Add (rowClashCapacity);
			composition.Add (rowFatigue);
			composition.Add (rowCohesion);

			// The below header takes the negated boundary, so a boundary of 20 gives 20 above and
			// -20 below.
			composition.Add (composer.GetHeaderBelow(-imbalanceSettings.NormalBoundary));

			TooltipElement rowDetermination = new TooltipElement (composer.GetRowDetermination(imbalanceSettings.DeterminationLoss), Level1);

			// Below the boundary, determination loss takes the fatigue row's place; the other two
			// rows repeat the above-boundary values unchanged.
			composition.Add (rowClashCapacity);
			composition.Add (rowDetermination);
			composition.Add (rowCohesion);

			tooltip.DisplayTooltip (composition);

			return tooltip.gameObject;
		}

		void OnValidate() {
		}

	}
}
