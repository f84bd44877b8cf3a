using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Combat.Formation.Battalions.Stats.Tooltips;
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.UI.Battalions.Tooltip {
  /// <summary>
  /// Generates a description of <see cref="Cohesiveness"/> and displays it in a UI object
  /// </summary>
  public class TooltipStrategyCohesion : MonoBehaviour, ITooltipStrategy {
    #region INSPECTOR

    [SerializeField]
    private CohesionTooltipText composer = default;

    [SerializeField]
    private HeadlineTooltipText headlinesComposer = default;

    [SerializeField]
    private CohesivenessConfiguration cohesivenessSettings = default;

    [Space]
    [SerializeField]
    private TextListTooltip tooltipPrefab = default;

    #endregion


    /// <summary>
    /// Create an object with a Battalion's <see cref="Cohesiveness"/> a display its configuration
    /// </summary>
    /// <param name="container"></param>
    /// <returns></returns>
    public GameObject LaunchTooltip(Transform container) {
      // A fresh tooltip is created on every call; the caller owns the returned object and its
      // lifetime.
      var tooltip = Instantiate(tooltipPrefab, container);
      var tooltipComposition = new TooltipComposition(composer.Title);
      // summary
      tooltipComposition.Add(headlinesComposer.Summary, true);
      tooltipComposition.Add(composer.Description);
      // detail
      tooltipComposition.Add(headlinesComposer.Detail, true);
      // The maximum cohesion formula is filled from configuration, so the tooltip follows tuning
      // changes without text edits; PAR1 and PAR2 must match the placeholders in the localized
      // template.
      var formulaMax = new LocalizationParameterSetter(composer.MaxFormulaTemplate);
      formulaMax.SetParam("PAR1", cohesivenessSettings.CohesionBase);
      formulaMax.SetParam("PAR2", cohesivenessSettings.CohesionDisciplineMultiplier);
      tooltipComposition.Add(formulaMax.Text);
      // show
      tooltip.DisplayTooltip(tooltipComposition);
      return tooltip.gameObject;
    }

    private void OnValidate() {
    }
  }
}
