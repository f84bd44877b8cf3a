/*
 * Builds the determination tooltip by instantiating a text-list tooltip prefab under the given
 * container and filling a TooltipComposition. The composition gets a title, a summary, detail
 * paragraphs whose PAR1/PAR2 placeholders come from the determination and individual influence
 * settings, and indented rows for each penalty case. It is then handed to the tooltip, and the
 * tooltip's GameObject is returned. The two difference thresholds share one layout, so their
 * values are bundled into a DifferenceThresholdBlock and written by AddDifferenceThreshold. No
 * battalion is read; all numbers come from the configuration assets.
 */
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Combat.Formation.Battalions.Stats.Tooltips;
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.UI.Battalions.Tooltip {
  /// <summary>
  /// Generates a description of <see cref="Determination"/> and displays it in a UI object
  /// </summary>
  public class TooltipStrategyDetermination : MonoBehaviour, ITooltipStrategy {
    #region INSPECTOR

    [SerializeField]
    private DeterminationTooltipText composer = default;

    [SerializeField]
    private HeadlineTooltipText headlinesComposer = default;

    [SerializeField]
    private DeterminationConfiguration determinationSettings = default;

    [SerializeField]
    private IndividualInfluenceConfiguration individualInfluenceSettings = default;

    [Space]
    [SerializeField]
    private TextListTooltip tooltipPrefab = default;

    #endregion


    /// <summary>
    /// Create an object with a Battalion's <see cref="Determination"/> a display its configuration
    /// </summary>
    /// <param name="container"></param>
    /// <returns></returns>
    public GameObject LaunchTooltip(Transform container) {
      var tooltip = Instantiate(tooltipPrefab, container);
      var tooltipComposition = new TooltipComposition(composer.Title);
      // Indent level given to every row under a sub-header, so the rows read as belonging to the
      // header above them.
      int indent = 1;

      // summary
      tooltipComposition.Add(headlinesComposer.Summary, true);
      // The three summary lines are added as plain entries, unlike the headline above, which is
      // passed with the true flag.
      tooltipComposition.Add(composer.SummaryDifference);
      tooltipComposition.Add(composer.SummaryChange);
      tooltipComposition.Add(composer.SummaryInitial);
      // detail
      tooltipComposition.Add(headlinesComposer.Detail, true);
      // Each paragraph is a localized template whose PAR placeholders are replaced through a
      // LocalizationParameterSetter before its Text is added; turnChangeBlock below fills two
      // placeholders, the others fill one.
      var initialBlock = new LocalizationParameterSetter(composer.DescriptionInitial);
      initialBlock.SetParam("PAR1", determinationSettings.HighGroundMultiplier);
      tooltipComposition.Add(initialBlock.Text);
      var turnChangeBlock = new LocalizationParameterSetter(composer.DescriptionTurn);
      turnChangeBlock.SetParam("PAR1", determinationSettings.CommitmentMultiplierNormal);
      turnChangeBlock.SetParam("PAR2", determinationSettings.CommitmentMultiplierInitial);
      tooltipComposition.Add(turnChangeBlock.Text);
      var consequencesBlock = new LocalizationParameterSetter(composer.DescriptionRound);
      consequencesBlock.SetParam("PAR1", determinationSettings.DamageDifferenceDivisor);
      tooltipComposition.Add(consequencesBlock.Text);
      // inferior determination
      tooltipComposition.Add(composer.HeaderInferior);
      var initiativeRow = new LocalizationParameterSetter(composer.RowInitiative);
      initiativeRow.SetParam("PAR1", determinationSettings.InferiorInitiativePenalty);
      tooltipComposition.Add(initiativeRow.Text, indent);
      var advantageRow = new LocalizationParameterSetter(composer.RowAdvantage);
      advantageRow.SetParam("PAR1", determinationSettings.InferiorAdvantagePenalty);
      tooltipComposition.Add(advantageRow.Text, indent);
      // thresholds in difference of determination
      var difBad = new DifferenceThresholdBlock(
        composer.HeaderDifferenceBad,
        determinationSettings.BadDifference,
        determinationSettings.BadDifferenceDamageIncrement,
        determinationSettings.BadDifferenceMomentumPenalty,
        determinationSettings.BadDifferenceImpetusLoss
      );
      // The bad threshold is written before the very bad one, so the tooltip lists them in that
      // order, each with its own header and three rows.
      AddDifferenceThreshold(difBad, tooltipComposition, indent);

      var difVeryBad = new DifferenceThresholdBlock(
        composer.HeaderDifferenceVeryBad,
        determinationSettings.VeryBadDifference,
        determinationSettings.VeryBadDifferenceDamageIncrement,
        determinationSettings.VeryBadDifferenceMomentumPenalty,
        determinationSettings.VeryBadDifferenceImpetusLoss
      );
      AddDifferenceThreshold(difVeryBad, tooltipComposition, indent);

      // no determination
      tooltipComposition.Add(composer.HeaderNoDetermination);
      var frontDefenseRow = new LocalizationParameterSetter(composer.RowFrontDefense);
      // This row takes its value from the individual influence settings, not from the
      // determination settings used for every other value in this tooltip.
      frontDefenseRow.SetParam("PAR1", individualInfluenceSettings.NoDeterminationFrontDefenseDivisor);
      tooltipComposition.Add(frontDefenseRow.Text, indent);
      var momentumRow = new LocalizationParameterSetter(composer.RowMomentum);
      momentumRow.SetParam("PAR1", determinationSettings.NoDeterminationMomentumPenalty);
      tooltipComposition.Add(momentumRow.Text, indent);

      // show
      tooltip.DisplayTooltip(tooltipComposition);
      return tooltip.gameObject;
    }

    /// <summary>
    /// Writes one threshold section: a non-indented header holding the threshold difference, then
    /// the damage, momentum penalty and impetus loss rows at rowIndent. The row templates come from
    /// the class-level composer, not from the block.
    /// </summary>
    private void AddDifferenceThreshold(DifferenceThresholdBlock block,
                                        TooltipComposition composition,
                                        int rowIndent) {
      // add the header
      var header = new LocalizationParameterSetter(block.Header);
      header.SetParam("PAR1", block.Difference);
      composition.Add(header.Text);
      // add the damage
      var damageRow = new LocalizationParameterSetter(composer.RowDamage);
      // Only the damage goes through ReadableValue.NumberToString; the other row values are passed
      // to SetParam as they are.
      damageRow.SetParam("PAR1", ReadableValue.NumberToString(block.Damage, true));
      composition.Add(damageRow.Text, rowIndent);
      // add the momentum penalty
      var momentumPenaltyRow = new LocalizationParameterSetter(composer.RowMomentum);
      // The momentum row uses the same RowMomentum template as the no-determination section,
      // filled here with the threshold's own penalty.
      momentumPenaltyRow.SetParam("PAR1", block.MomentumPenalty);
      composition.Add(momentumPenaltyRow.Text, rowIndent);
      // add the impetus loss
      var impetusLossRow = new LocalizationParameterSetter(composer.RowImpetus);
      // The impetus loss is negated before display, so a configured loss of 2 is written as -2.
      impetusLossRow.SetParam("PAR1", -block.ImpetusLoss);
      composition.Add(impetusLossRow.Text, rowIndent);
    }

    private void OnValidate() {
    }

    /// <summary>
    /// Read-only bundle of one threshold's header text and four values. It is built twice in
    /// LaunchTooltip and read only by AddDifferenceThreshold.
    /// </summary>
    private class DifferenceThresholdBlock {
      /// <summary>
      /// constructor
      /// </summary>
      /// <param name="header"></param>
      /// <param name="difference"></param>
      /// <param name="damage"></param>
      /// <param name="momentumPenalty"></param>
      /// <param name="impetusLoss"></param>
      public DifferenceThresholdBlock(string header,
                                      int difference,
                                      int damage,
                                      int momentumPenalty,
                                      int impetusLoss) {
        this.header = header;
        this.difference = difference;
        this.damage = damage;
        this.momentumPenalty = momentumPenalty;
        this.impetusLoss = impetusLoss;
      }

      /// <summary>
      /// Text displayed in the header
      /// </summary>
      public string Header { get { return header; } }

      /// <summary>
      /// Determination difference threshold
      /// </summary>
      public int Difference { get { return difference; } }

      /// <summary>
      /// Increment of damage in amount to suffer due to cohesion breaking
      /// </summary>
      public int Damage { get { return damage; } }

      /// <summary>
      /// Reduction of momentum due to comparition
      /// </summary>
      public int MomentumPenalty { get { return momentumPenalty; } }

      /// <summary>
      /// Loss of impetus per round due to comparition
      /// </summary>
      public int ImpetusLoss { get { return impetusLoss; } }

      private string header;
      private int difference, damage, momentumPenalty, impetusLoss;
    }
  }
}
