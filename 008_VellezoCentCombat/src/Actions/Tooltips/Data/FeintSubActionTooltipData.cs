/*
 * Supplies the feint sub-action's tooltip texts from a ScriptableObject asset through
 * IFeintSubActionTooltipData. Each LocalizableText field maps to a string property that calls
 * GetLocalizedText on every read. The fields are the two summary variants, the two halves of the
 * overcome-resistance formula, the damage-reduction line, the failure line and the resisted line,
 * and each is read on its own.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Tooltips.Data {
    public class FeintSubActionTooltipData : ScriptableObject, IFeintSubActionTooltipData {

        [SerializeField]
        private LocalizableText summaryReduction;
        [SerializeField]
        private LocalizableText summaryResisted;

        /// <summary>
        /// The ability part and the difficulty part of the overcome-resistance formula are two
        /// independent texts, so editing one asset entry never changes the other.
        /// </summary>
        [Space(10f)]
        [SerializeField]
        private LocalizableText baseOvercomeResFormulaAbility;
        [SerializeField]
        private LocalizableText baseOvercomeResFormulaDifficulty;

        [Space(10f)]
        [SerializeField]
        private LocalizableText feintDamageReduction;

        [Space(10f)]
        [SerializeField]
        private LocalizableText failureSafe;

        [Space(10f)]
        [SerializeField]
        private LocalizableText resisted;

        public string SummaryReduction => summaryReduction.GetLocalizedText();
        public string SummaryResisted => summaryResisted.GetLocalizedText();

        public string BaseOvercomeResFormulaAbility =>
            baseOvercomeResFormulaAbility.GetLocalizedText();
        public string BaseOvercomeResFormulaDifficulty =>
            baseOvercomeResFormulaDifficulty.GetLocalizedText();

        public string FeintDamageReduction => feintDamageReduction.GetLocalizedText();

        public string FailureSafe => failureSafe.GetLocalizedText();

        public string Resisted => resisted.GetLocalizedText();

        private void OnValidate() {}
    }
}
