/*
 * Spawns a descriptive tooltip that explains remaining actions by filling a localized template
 * with values from the speed factor settings, which are read at each launch.
 */
using Vellezo.Cent.Combat.Fighters.Speed;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI.Tooltips
{
  public class TooltipStrategyRemainingActions : MonoBehaviour, ITooltipStrategy
  {
    [SerializeField] private LocalizableText title;
    [SerializeField] private LocalizableText contentTemplate;
    [Space]
    [SerializeField] private SpeedFactorConfiguration speedFactorSettings;
    [Space]
    [SerializeField] private DescriptiveTooltip tooltipPrefab;

    public GameObject LaunchTooltip(Transform container) 
    {
      DescriptiveTooltip spawnedTooltip = Instantiate<DescriptiveTooltip>(tooltipPrefab, container);
      spawnedTooltip.SetTitle(title.GetLocalizedText());

      LocalizationParameterSetter parameterSetter = new LocalizationParameterSetter(contentTemplate.GetLocalizedText());
      // PAR1 is the normal actions per round and PAR2 the action loss limit, both passed as they
      // are. PAR3, the action gain limit, goes through ReadableValue.NumberToString with true, the
      // same call used for the alteration popup and the loss modifiers.
      parameterSetter.SetParam("PAR1", speedFactorSettings.NormalActionsPerRound);
      parameterSetter.SetParam("PAR2", speedFactorSettings.LimitActionLose);
      parameterSetter.SetParam("PAR3", ReadableValue.NumberToString(speedFactorSettings.LimitActionGain, true));
      spawnedTooltip.SetText(parameterSetter.Text);

      return spawnedTooltip.gameObject;
    }

    private void OnValidate() 
    {
      Debugs.CheckIsFilled(title);
      Debugs.CheckIsFilled(contentTemplate);
      Debugs.CheckIsFilled(speedFactorSettings);
      Debugs.CheckIsFilled(tooltipPrefab);
    }
  }
}
