/*
 * Spawns a descriptive tooltip with a localized title, filled from a template whose PAR1 parameter
 * is the confined space maximum reach from the spatial settings.
 */
using Vellezo.Cent.Combat.Spatial;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI.Tooltips
{
  public class TooltipStrategyConfinedSpace : MonoBehaviour, ITooltipStrategy
  {
    [SerializeField] private LocalizableText title;
    [SerializeField] private LocalizableText tooltipContentTemplate;
    [Space]
    [SerializeField] private DescriptiveTooltip tooltipPrefab;
    [Space]
    [SerializeField] private SpatialConfiguration spatialSettings;
    
    public GameObject LaunchTooltip(Transform container) 
    {
      DescriptiveTooltip spawnedTooltip = Instantiate<DescriptiveTooltip>(tooltipPrefab, container);
      spawnedTooltip.SetTitle(title.GetLocalizedText());
            
      // Title and template are both localized at each launch, so the tooltip follows the language
      // in effect when it opens. The reach is passed to SetParam as it is, without ReadableValue
      // formatting.
      LocalizationParameterSetter parameterSetter = new LocalizationParameterSetter(tooltipContentTemplate.GetLocalizedText());
      parameterSetter.SetParam("PAR1", spatialSettings.ConfinedSpaceMaxReach);
      spawnedTooltip.SetText(parameterSetter.Text);

      return spawnedTooltip.gameObject;
    }

    private void OnValidate() 
    {
      Debugs.CheckIsFilled(title);
      Debugs.CheckIsFilled(tooltipContentTemplate);
      Debugs.CheckIsFilled(tooltipPrefab);
      Debugs.CheckIsFilled(spatialSettings);
    }
  }
}
