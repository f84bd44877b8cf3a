/*
 * Holds the prepare attack action's tooltip texts in a ScriptableObject asset behind
 * IPrepareAttackActionTooltipData. Each string property localizes its LocalizableText on every
 * access by calling GetLocalizedText.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Tooltips.Data {
    public class PrepareAttackActionTooltipData : ScriptableObject,
        IPrepareAttackActionTooltipData
    {

        /// <summary>
        /// The four summary variants are separate fields, and each read triggers its own lookup, so
        /// a caller only pays for the variants it actually reads.
        /// </summary>
        [SerializeField]
        private LocalizableText summarySuccess;
        [SerializeField]
        private LocalizableText summaryDefense;
        [SerializeField]
        private LocalizableText summaryFatigue;
        [SerializeField]
        private LocalizableText summaryInterruption;

        [Space]
        [SerializeField]
        private LocalizableText baseAbilityFormula;

        [Space]
        [SerializeField]
        private LocalizableText success;
        [SerializeField]
        private LocalizableText malus;

        public string SummarySuccess => summarySuccess.GetLocalizedText();
        public string SummaryDefense => summaryDefense.GetLocalizedText();
        public string SummaryFatigue => summaryFatigue.GetLocalizedText();
        public string SummaryInterruption => summaryInterruption.GetLocalizedText();

        public string BaseAbilityFormula => baseAbilityFormula.GetLocalizedText();

        public string Success => success.GetLocalizedText();
        public string Malus => malus.GetLocalizedText();

        private void OnValidate() {}
    }
}
