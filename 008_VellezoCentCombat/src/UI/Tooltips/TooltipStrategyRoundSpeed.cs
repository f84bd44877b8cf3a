/*
 * Spawns a modifier tooltip that lists the modifiers behind the current round speed, taken from
 * the tracker the round speed display has loaded.
 */
using Vellezo.Cent.Combat.Fighters.Speed;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Combat.UI.Speed;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI.Tooltips
{
  public class TooltipStrategyRoundSpeed : MonoBehaviour, ITooltipStrategy
  {
    [SerializeField] private RoundSpeedDisplay speedDisplay;
    [SerializeField] private ModifierTooltip tooltipPrefab;
    [SerializeField] private ModifierDescriptorSet speedModifierDescriptors;
    [SerializeField] private LocalizableText tooltipTitle;

    public GameObject LaunchTooltip(Transform container) 
    {
      // A tracker must be loaded through LoadSpeedFactor. After UnloadSpeedFactor this is null,
      // and reading RoundModifiers below throws.
      SpeedFactorTracker speedTracker = speedDisplay.CurrentSpeedTracker;

      ModifierPresentationTranslator translator = new ModifierPresentationTranslator(speedModifierDescriptors);
      // A translator built on the speed modifier descriptor set turns the tracker's round
      // modifiers into a presentation titled with the localized text. The spawned tooltip then
      // takes its title from that presentation's headline.
      ModifierPresentation speedModifierPresentation = translator.MakeModifierPresentation(tooltipTitle.GetLocalizedText(), speedTracker.RoundModifiers);

      ModifierTooltip spawnedTooltip = Instantiate<ModifierTooltip>(tooltipPrefab, container);
      spawnedTooltip.SetTitle(speedModifierPresentation.Headline.TotalModifierTitle);
      spawnedTooltip.DisplayModifiers(speedModifierPresentation);
      return spawnedTooltip.gameObject;
    }

    private void OnValidate() 
    {
      Debugs.CheckIsFilled(speedDisplay);
      Debugs.CheckIsFilled(speedModifierDescriptors);
      Debugs.CheckIsFilled(tooltipPrefab);
      Debugs.CheckIsFilled(tooltipTitle);
    }
  }
}
