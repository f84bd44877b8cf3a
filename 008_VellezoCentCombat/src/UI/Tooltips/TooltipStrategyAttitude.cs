/*
 * Spawns an attitude tooltip from a prefab and fills it with lines from the serialized composer,
 * composing them anew at each launch.
 */
using Vellezo.Cent.Combat.Attitudes.Tooltips.Composers;
using Vellezo.Cent.Common.UI.Tooltips;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI.Tooltips
{
  public class TooltipStrategyAttitude : MonoBehaviour, ITooltipStrategy
  {
    [SerializeField] private TextListTooltip attitudeTooltipPrefab;
    /// <summary>
    /// OnValidate requires this field, and LaunchTooltip uses it with no null check.
    /// </summary>
    [SerializeField] private AttitudeTooltipComposer tooltipComposer;

    public GameObject LaunchTooltip(Transform container)
    {
      TextListTooltip spawnedTooltip = Instantiate<TextListTooltip>(attitudeTooltipPrefab, container);
      spawnedTooltip.DisplayTooltip(tooltipComposer.Compose());
      return spawnedTooltip.gameObject;
    }

    private void OnValidate() 
    {
      Debugs.CheckIsFilled(attitudeTooltipPrefab);
      Debugs.CheckIsFilled(tooltipComposer);
    }
  }
}
