/*
 * Builds the stance tooltip from a localized title, the description and four penalty lines. Each
 * penalty line is made by filling a localizable template through PlaceholderComposer with values
 * from StanceConfiguration. LaunchTooltip instantiates the list-tooltip prefab under the
 * container, hands it the composition and returns the new GameObject.
 */
using UnityEngine;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Common.Placeholders;
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.Utils;

namespace Vellezo.Cent.Characters.UI.Tooltips
{
    public class TooltipStrategyStance : MonoBehaviour, ITooltipStrategy
    {
        [SerializeField] private LocalizableText title;

        [SerializeField] private LocalizableText description;
        
        [SerializeField] private LocalizableText penaltyNotFull;
        
        [SerializeField] private LocalizableText penaltyRatio;
        
        [SerializeField] private LocalizableText penaltyBelowHalf;
        
        [SerializeField] private LocalizableText penaltyEmpty;

        [SerializeField] private StanceConfiguration settings;

        [SerializeField] private TextListTooltip tooltiPrefab;

        public GameObject LaunchTooltip(Transform container)
        {
            var tooltip = Instantiate(tooltiPrefab, container);
            
            var content = new TooltipComposition(title.GetLocalizedText());
            content.Add(new TooltipElement(description.GetLocalizedText()));
            
            // The array order is the order in which the values go to PlaceholderComposer: first
            // the literal 100, then NotFullPenalty. The below-half and empty lines follow the same
            // pattern with 50 and 0.
            var penaltyNotFullText = PlaceholderComposer.MultipleParamSet(penaltyNotFull, new string[]{
                ReadableValue.NumberToString(100), 
                ReadableValue.NumberToString(settings.NotFullPenalty)
            });
            content.Add(new TooltipElement(penaltyNotFullText));
            
            // The ratio line takes a single value, so SingleParamSet is used instead of an array.
            var penaltyRatioText = PlaceholderComposer.SingleParamSet(penaltyRatio, ReadableValue.NumberToString(settings.PointsPenaltyRatio));
            content.Add(new TooltipElement(penaltyRatioText));
            
            var penaltyBelowHalfText = PlaceholderComposer.MultipleParamSet(penaltyBelowHalf, new string[]{
                ReadableValue.NumberToString(50), 
                ReadableValue.NumberToString(settings.BelowHalfPenalty)
            });
            content.Add(new TooltipElement(penaltyBelowHalfText));
            
            // The empty-stance line also shows the size of the modifier StanceModifierCalculator
            // gives at 0 with these settings. Mathf.Abs drops its sign, so a modifier of -30 shows
            // as 30.
            var emptyStanceModifier = Mathf.Abs(StanceModifierCalculator.Modifier(0, settings));
            var penaltyEmptyText = PlaceholderComposer.MultipleParamSet(penaltyEmpty, new string[]{
                ReadableValue.NumberToString(0), 
                ReadableValue.NumberToString(settings.EmptyPenalty),
                ReadableValue.NumberToString(emptyStanceModifier)
            });
            content.Add(new TooltipElement(penaltyEmptyText));

            tooltip.DisplayTooltip(content);

            return tooltip.gameObject;
        }

        /// <summary>
        /// Every template, the settings and the prefab are checked, since LaunchTooltip reads each
        /// one.
        /// </summary>
        private void OnValidate()
        {
            title.ThrowExceptionIfNull();
            description.ThrowExceptionIfNull();
            
            penaltyNotFull.ThrowExceptionIfNull();
            penaltyRatio.ThrowExceptionIfNull();
            penaltyBelowHalf.ThrowExceptionIfNull();
            penaltyEmpty.ThrowExceptionIfNull();

            settings.ThrowExceptionIfNull();

            tooltiPrefab.ThrowExceptionIfNull();
        }
    }
}
