/*
 * Builds the hardship tooltip from two paragraphs: a benefit paragraph filled with the troop
 * opinion progress and a downside paragraph filled with the share-hardships stability modifier.
 */
using Vellezo.Cent.Camp.Training.Progress;
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.UI.Tooltips
{
    public class TooltipStrategyTrainingHardship : MonoBehaviour, ITooltipStrategy
    {
        [SerializeField] private LocalizableText title;
        [SerializeField] private LocalizableText contentBenefit;
        [SerializeField] private LocalizableText contentDownside;

        [Space, SerializeField] private HardshipProgress hardshipProgress;
        [SerializeField] private Characters.NonAbilities.StabilityModifierSet stabilityModifiers;

        [Space, SerializeField] private TextListTooltip tooltipPrefab;


        public GameObject LaunchTooltip(Transform container)
        {
            TextListTooltip tooltip = Instantiate(tooltipPrefab, container);
            TooltipComposition composition = new TooltipComposition(title.GetLocalizedText());
            LocalizationParameterSetter lps = new LocalizationParameterSetter(contentBenefit.GetLocalizedText());
            // Abs drops the sign, so a configured +5 or -5 both display as 5.
            lps.SetParam("PAR1", Mathf.Abs(hardshipProgress.TroopOpinionProgress));
            composition.Add(new TooltipElement(lps.Text));
            lps = new LocalizationParameterSetter(contentDownside.GetLocalizedText());
            // Abs here too, so the sign of the share-hardships modifier never reaches the text.
            lps.SetParam("PAR1", Mathf.Abs(stabilityModifiers.ShareHardships.Modifier));
            composition.Add(new TooltipElement(lps.Text));
            tooltip.DisplayTooltip(composition);
            return tooltip.gameObject;
        }

        // Called automatically in the editor when any change is detected
        private void OnValidate()
        {
        }
    }
}
