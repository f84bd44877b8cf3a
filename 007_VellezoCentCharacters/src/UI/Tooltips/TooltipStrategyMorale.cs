/*
 * Builds the morale tooltip on request. LaunchTooltip instantiates the list-tooltip prefab under
 * the given container and composes a localized title plus three elements: the description, the
 * tiers introduction and one block listing every tier. It returns the new GameObject to the
 * caller. OnValidate checks every text field, the tier settings and the prefab.
 */
using UnityEngine;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Common.Placeholders;
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.Utils;
using System.Text;

namespace Vellezo.Cent.Characters.UI.Tooltips
{
    public class TooltipStrategyMorale : MonoBehaviour, ITooltipStrategy
    {
        [SerializeField] private LocalizableText title;

        [SerializeField] private LocalizableText description;
        
        [SerializeField] private LocalizableText tiersDescription;

        [SerializeField] private LocalizableText tierModifier;

        [SerializeField] private StatTierSettings moraleTiers;
        
        [SerializeField] private TextListTooltip moraleTooltipPrefab;

        public GameObject LaunchTooltip(Transform container)
        {
            var tooltip = Instantiate(moraleTooltipPrefab, container);
            
            var content = new TooltipComposition(title.GetLocalizedText());

            var localizationSetter = new LocalizationParameterSetter(description.GetLocalizedText());
            // PAR1 receives the literal 4, formatted, not a value read from any settings.
            localizationSetter.SetParam("PAR1", ReadableValue.NumberToString(4));
            content.Add(new TooltipElement(localizationSetter.Text));
            
            content.Add(new TooltipElement(tiersDescription.GetLocalizedText()));

            // All tiers go into one StringBuilder so they form a single element; with two tiers it
            // holds two lines, each ended by AppendLine.
            var stringBuilder = new StringBuilder();
            foreach(var tier in moraleTiers.Tiers)
            {
                // A new setter is made for each tier because each one fills a fresh copy of the
                // template read from tierModifier.
                var tierLocalizationSetter = new LocalizationParameterSetter(tierModifier.GetLocalizedText());
                tierLocalizationSetter.SetParam("PAR1", tier.GetLocalizedDescription());
                tierLocalizationSetter.SetParam("PAR2", ReadableValue.NumberToString(tier.Modifier, true));

                stringBuilder.AppendLine(tierLocalizationSetter.Text);
            }
            content.Add(new TooltipElement(stringBuilder.ToString()));

            tooltip.DisplayTooltip(content);

            return tooltip.gameObject;
        }

        private void OnValidate()
        {
            title.ThrowExceptionIfNull();
            description.ThrowExceptionIfNull();
            tiersDescription.ThrowExceptionIfNull();
            tierModifier.ThrowExceptionIfNull();
            
            moraleTiers.ThrowExceptionIfNull();

            moraleTooltipPrefab.ThrowExceptionIfNull();
        }
    }
}
