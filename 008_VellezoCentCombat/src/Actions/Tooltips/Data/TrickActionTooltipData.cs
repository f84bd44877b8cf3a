/*
 * Keeps the trick action's tooltip texts in a ScriptableObject asset behind
 * ITrickActionTooltipData. ActionTypeTrick passes this asset to its tooltip composer. Each
 * property calls GetLocalizedText at every read.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Tooltips.Data {
    public class TrickActionTooltipData : ScriptableObject, ITrickActionTooltipData {

        [SerializeField]
        private LocalizableText summarySuccess;
        [SerializeField]
        private LocalizableText summaryFailure;

        [Space]
        [SerializeField]
        private LocalizableText baseAbilityFormula;
        [SerializeField]
        private LocalizableText baseDifficultyFormula;

        [Space]
        [SerializeField]
        private LocalizableText success;

        [Space]
        [SerializeField]
        private LocalizableText failure;

        /// <summary>
        /// The two unusable texts correspond to the two stance checks in
        /// ActionTypeTrick.IsAvailable. That method refuses a performer at cap stance, and also a
        /// performer whose stance is not below the target's.
        /// </summary>
        [Space]
        [SerializeField]
        private LocalizableText unusableIfStanceNotLower;
        [SerializeField]
        private LocalizableText unusableIfStanceCap;

        public string SummarySuccess => summarySuccess.GetLocalizedText();
        public string SummaryFailure => summaryFailure.GetLocalizedText();

        public string BaseAbilityFormula => baseAbilityFormula.GetLocalizedText();
        public string BaseDifficultyFormula => baseDifficultyFormula.GetLocalizedText();

        public string Success => success.GetLocalizedText();

        public string Failure => failure.GetLocalizedText();

        public string UnusableIfStanceNotLower => unusableIfStanceNotLower.GetLocalizedText();
        public string UnusableIfStanceCap => unusableIfStanceCap.GetLocalizedText();

        private void OnValidate() {}
    }
}
