/*
 * Spawns a modifier tooltip for a presentation held in a memo, reading it at each launch so the
 * current presentation is shown.
 */
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Common.UI.Tooltips;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI.Tooltips
{
  public class TooltipStrategyModifier : MonoBehaviour, ITooltipStrategy
  {
    [SerializeField] private ModifierPresentationMemo presentationMemo;
    [SerializeField] private ModifierTooltip tooltipPrefab;

    public GameObject LaunchTooltip(Transform container) 
    {
      ModifierPresentation presentation = presentationMemo.ModifierPresentation;
      ModifierTooltip spawnedTooltip = Instantiate<ModifierTooltip>(tooltipPrefab, container);
      // The title comes from the presentation's headline; DisplayModifiers then adds the rows and
      // the total.
      spawnedTooltip.SetTitle(presentation.Headline.TotalModifierTitle);
      spawnedTooltip.DisplayModifiers(presentation);
      return spawnedTooltip.gameObject;
    }

    private void OnValidate() 
    {
      Debugs.CheckIsFilled(presentationMemo);
      Debugs.CheckIsFilled(tooltipPrefab);
    }
  }
}
