/*
 * Spawns a descriptive tooltip with a localized title and a body string that is supplied from
 * outside through SetTooltipContent.
 */
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI.Tooltips
{
  public class TooltipStrategyLossDivisor : MonoBehaviour, ITooltipStrategy
  {
    [SerializeField] private DescriptiveTooltip tooltipPrefab;
    [SerializeField] private LocalizableText lossDivisorTitle;

    private string tooltipContent;

    public GameObject LaunchTooltip(Transform container)
    {
      DescriptiveTooltip spawnedTooltip = Instantiate<DescriptiveTooltip>(tooltipPrefab, container);
      spawnedTooltip.SetTitle(lossDivisorTitle.GetLocalizedText());
      // tooltipContent stays null until SetTooltipContent is called, which
      // LossDivisorTooltipInitializer does in its Awake.
      spawnedTooltip.SetText(tooltipContent);
      return spawnedTooltip.gameObject;
    }

    public void SetTooltipContent(string text)
    {
      this.tooltipContent = text;
    }

    private void OnValidate() 
    {
      Debugs.CheckIsFilled(tooltipPrefab);
      Debugs.CheckIsFilled(lossDivisorTitle);
    }
  }
}
