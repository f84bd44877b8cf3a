/*
 * Stores the recover action's tooltip texts in a ScriptableObject asset and exposes them through
 * IRecoverActionTooltipData. The texts cover success and undisturbed summaries, the base ability
 * formula and success line, the undisturbed recovery quantity and fatigue malus, and the
 * consecutive-failure and stance-loss malus lines. Every property resolves its string through
 * GetLocalizedText each time it is read.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Tooltips.Data {
    public class RecoverActionTooltipData : ScriptableObject, IRecoverActionTooltipData {

        [SerializeField]
        private LocalizableText summarySuccess;
        [SerializeField]
        private LocalizableText summaryUndisturbed;

        [Space]
        [SerializeField]
        private LocalizableText baseAbilityFormula;

        /// <summary>
        /// success has no Space gap of its own, so in the inspector it sits directly under
        /// baseAbilityFormula.
        /// </summary>
        [SerializeField]
        private LocalizableText success;

        [Space]
        [SerializeField]
        private LocalizableText undisturbedRecoveredQty;
        [SerializeField]
        private LocalizableText fatigueMalus;

        /// <summary>
        /// consecutiveFailures and stanceLossesMalus form one inspector group, but they are
        /// independent fields read through separate properties.
        /// </summary>
        [Space]
        [SerializeField]
        private LocalizableText consecutiveFailures;
        [SerializeField]
        private LocalizableText stanceLossesMalus;

        public string SummarySuccess => summarySuccess.GetLocalizedText();
        public string SummaryUndisturbed => summaryUndisturbed.GetLocalizedText();

        public string BaseAbilityFormula => baseAbilityFormula.GetLocalizedText();

        public string Success => success.GetLocalizedText();

        public string UndisturbedRecoveredQty => undisturbedRecoveredQty.GetLocalizedText();
        public string FatigueMalus => fatigueMalus.GetLocalizedText();

        public string ConsecutiveFailures => consecutiveFailures.GetLocalizedText();
        public string StanceLossesMalus => stanceLossesMalus.GetLocalizedText();

        private void OnValidate() {}
    }
}
