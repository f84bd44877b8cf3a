/*
 * Holds the success and failure summary texts for a stance abater, read through
 * IStanceAbaterTooltipData and localized again on every property access.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Tooltips.Data {
    public class
        StanceAbaterTooltipData : ScriptableObject, IStanceAbaterTooltipData {

        [SerializeField]
        private LocalizableText summarySuccess;
        [SerializeField]
        private LocalizableText summaryFailure;

        public string SummarySuccess => summarySuccess.GetLocalizedText();
        public string SummaryFailure => summaryFailure.GetLocalizedText();

        private void OnValidate() {}
    }
}
