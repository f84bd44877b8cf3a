/*
 * Builds the artillery tooltip: it instantiates a descriptive tooltip, sets its title, and fills
 * the template with two example drill penalties derived from the configured maximum penalty and an
 * example century size.
 */
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.UI.Tooltips
{
    public class TooltipStrategyTrainingArtillery : MonoBehaviour, ITooltipStrategy
    {
        [SerializeField] private LocalizableText title;
        [SerializeField] private LocalizableText contentTemplate;

        [Space, SerializeField] private ArtilleryPenaltyConfiguration artilleryPenaltySettings;
        [SerializeField, Tooltip("The century size used as first example for the Drill efficiency penalty")]
        private int exampleCenturySize;

        [Space, SerializeField] private DescriptiveTooltip tooltipPrefab;


        public GameObject LaunchTooltip(Transform container)
        {
            DescriptiveTooltip tooltip = Instantiate(tooltipPrefab, container);

            tooltip.SetTitle(title.GetLocalizedText());
            // Example: with century size 80 and MaxDrillPenalty 0.4, the penalty is 0.4 / 80 =
            // 0.005; PAR2 shows double that, 0.01.
            float exampleDecline = (1f / exampleCenturySize) * artilleryPenaltySettings.MaxDrillPenalty;
            LocalizationParameterSetter lps = new LocalizationParameterSetter(contentTemplate.GetLocalizedText());
            lps.SetParam("PAR1", ReadableValue.ReadablePercentage(exampleDecline));
            lps.SetParam("PAR2", ReadableValue.ReadablePercentage(exampleDecline * 2));
            tooltip.SetText(lps.Text);
            return tooltip.gameObject;
        }


        // Called automatically in the editor when any change is detected
        private void OnValidate()
        {
        }
    }
}
