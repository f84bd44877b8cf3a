/*
 * Builds a descriptive tooltip with a localized title whose body lists the messages from the
 * validation output, and returns the new GameObject.
 */
namespace Vellezo.Cent.Common.UI.Tooltips
{
    using Vellezo.Cent.Common.General;
    using Vellezo.Cent.Localization;
    using System.Text;
    using UnityEngine;

    public class TooltipStrategyValidation : MonoBehaviour, ITooltipStrategy
    {
        [SerializeField]
        private DescriptiveTooltip tooltipPrefab = null;
        [SerializeField]
        private ValidationOutput validationComposer = null;
        [SerializeField]
        private LocalizableText title = null;

        public GameObject LaunchTooltip(Transform container)
        {
            DescriptiveTooltip tooltipInstance = Instantiate(tooltipPrefab, container);
            tooltipInstance.SetTitle(title.GetLocalizedText());
            StringBuilder sb = new StringBuilder();
            bool firstLine = true;
            foreach (string composition in validationComposer.GenerateMessages())
            {
                // Every message ends with a line break and an extra blank line separates messages:
                // for "A" and "B" the body is A, newline, newline, B, newline; no messages gives
                // an empty body.
                if (!firstLine)
                {
                    sb.AppendLine();
                }
                sb.AppendLine(composition);
                firstLine = false;
            }
            tooltipInstance.SetText(sb.ToString());

            return tooltipInstance.gameObject;
        }

        private void OnValidate()
        {
        }
    }
}
