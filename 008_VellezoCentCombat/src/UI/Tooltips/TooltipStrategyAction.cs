/*
 * Spawns an action tooltip from a prefab and fills it with the lines produced by a composer that
 * is assigned at runtime instead of in the inspector.
 */
using Vellezo.Cent.Combat.Actions.Tooltips.Composers;
using Vellezo.Cent.Common.UI.Tooltips;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI.Tooltips
{
  public class TooltipStrategyAction : MonoBehaviour, ITooltipStrategy
  {
    [SerializeField] private TextListTooltip actionTooltipPrefab;

    private IActionTooltipComposer tooltipComposer;

    public GameObject LaunchTooltip(Transform container) 
    {
      // With no composer set, nothing is spawned and null is returned; otherwise the text is
      // composed anew at each launch.
      if (tooltipComposer != null)
      {
        TextListTooltip spawnedTooltip = Instantiate<TextListTooltip>(actionTooltipPrefab, container);
        spawnedTooltip.DisplayTooltip(tooltipComposer.Compose());
        return spawnedTooltip.gameObject;
      }
      return null;
    }

    public void SetTooltipComposer(IActionTooltipComposer composer)
    {
      this.tooltipComposer = composer;
    }

    private void OnValidate() 
    {
      Debugs.CheckIsFilled(actionTooltipPrefab);
    }
  }
}
