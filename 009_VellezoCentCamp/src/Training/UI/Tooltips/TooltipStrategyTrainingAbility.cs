/*
 * Composes a list tooltip from the localized title, then the ability template with its NAME
 * placeholder replaced by the localized ability name, then one element for each extra info entry.
 */
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.UI.Tooltips
{
    public class TooltipStrategyTrainingAbility : MonoBehaviour, ITooltipStrategy
    {
        [SerializeField]
        private LocalizableText title = null;
        [SerializeField]
        private LocalizableText abilityTemplate = null;
        [SerializeField]
        private LocalizableText abilityName = null;
        [SerializeField]
        private LocalizableText[] optionalExtraInfo = null;
        [SerializeField]
        private TextListTooltip tooltipPrefab = null;




        public GameObject LaunchTooltip(Transform container)
        {
            var newTooltip = Instantiate(tooltipPrefab, container);

            var tooltipComp = new TooltipComposition(title.GetLocalizedText());

            var abilityText = new LocalizationParameterSetter(abilityTemplate.GetLocalizedText());
            // Only the NAME placeholder is filled, and the ability name is localized before it is
            // inserted.
            abilityText.SetParam("NAME", abilityName.GetLocalizedText());
            tooltipComp.Add(new TooltipElement(abilityText.Text));

            // Extra lines follow in array order; with an empty array the tooltip holds only the
            // ability line under the title.
            foreach(var info in optionalExtraInfo)
            {
                tooltipComp.Add(new TooltipElement(info.GetLocalizedText()));
            }

            newTooltip.DisplayTooltip(tooltipComp);

            return newTooltip.gameObject;
        }



        private void OnValidate()
        {

        }

    }
}
