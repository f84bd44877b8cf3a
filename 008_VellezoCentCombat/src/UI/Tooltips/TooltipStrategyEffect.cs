/*
 * Spawns a descriptive tooltip for a status effect, with an empty title and the effect icon's
 * description as its body.
 */
using Vellezo.Cent.Combat.UI.Effects;
using Vellezo.Cent.Common.UI.Tooltips;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI.Tooltips
{
  public class TooltipStrategyEffect : MonoBehaviour, ITooltipStrategy
  {
    [SerializeField] private DescriptiveTooltip tooltipPrefab;
    [SerializeField] private EffectIcon effectIcon;

    public GameObject LaunchTooltip(Transform container) 
    {
      DescriptiveTooltip spawnedTooltip = Instantiate<DescriptiveTooltip>(tooltipPrefab, container);
      spawnedTooltip.SetTitle(string.Empty);
      // The description is fetched at each launch, so it matches the icon's effect at that moment.
      spawnedTooltip.SetText(effectIcon.EffectDescription());

      return spawnedTooltip.gameObject;
    }

    private void OnValidate() 
    {
      Debugs.CheckIsFilled(tooltipPrefab);
      Debugs.CheckIsFilled(effectIcon);
    }
  }
}
