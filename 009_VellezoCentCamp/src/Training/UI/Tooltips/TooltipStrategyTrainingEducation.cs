/*
 * Builds the education tooltip as a list of three localized paragraphs. Each paragraph's PAR1 is
 * filled from the education progress asset: HumanitasProgress, FullScheduleDivisor and
 * NoEducationTurns, in that order.
 */
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.UI.Tooltips
{
    public class TooltipStrategyTrainingEducation : MonoBehaviour, ITooltipStrategy
    {
        [SerializeField] private LocalizableText title;
        [SerializeField] private LocalizableText contentConsequence;
        [SerializeField] private LocalizableText contentLimitations;
        [SerializeField] private LocalizableText contentNeglect;

        /// <summary>
        /// Read each time a tooltip launches, so changes to the asset show in the next tooltip.
        /// </summary>
        [Space, SerializeField] private Progress.EducationProgress educationProgress;

        [Space, SerializeField] private TextListTooltip tooltipPrefab;


        public GameObject LaunchTooltip(Transform container)
        {
            TextListTooltip tooltip = Instantiate(tooltipPrefab, container);
            TooltipComposition composition = new TooltipComposition(title.GetLocalizedText());
            LocalizationParameterSetter lps = new LocalizationParameterSetter(contentConsequence.GetLocalizedText());
            lps.SetParam("PAR1", educationProgress.HumanitasProgress);
            composition.Add(new TooltipElement(lps.Text));
            // A new setter for each paragraph, because every template uses the same PAR1
            // placeholder and a setter is tied to one template.
            lps = new LocalizationParameterSetter(contentLimitations.GetLocalizedText());
            lps.SetParam("PAR1", educationProgress.FullScheduleDivisor);
            composition.Add(new TooltipElement(lps.Text));
            lps = new LocalizationParameterSetter(contentNeglect.GetLocalizedText());
            lps.SetParam("PAR1", educationProgress.NoEducationTurns);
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
