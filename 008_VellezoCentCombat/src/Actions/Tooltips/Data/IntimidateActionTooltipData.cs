/*
 * Stores the intimidate action's tooltip texts in a ScriptableObject asset and serves them through
 * IIntimidateActionTooltipData. They cover success and failure summaries, separate ability and
 * difficulty formula texts, the success and failure details, and two reasons the action can't be
 * used. Every property calls GetLocalizedText on its field at read time, so the returned string
 * always reflects the current localization call.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Tooltips.Data {
    public class IntimidateActionTooltipData : ScriptableObject, IIntimidateActionTooltipData {

        [SerializeField]
        private LocalizableText summarySuccess;
        [SerializeField]
        private LocalizableText summaryFailure;

        /// <summary>
        /// A plain [Space] uses Unity's default gap height, while several of the sibling tooltip
        /// assets pass an explicit 10 pixels.
        /// </summary>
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
        /// The stance condition and the intimidated condition each get their own text and property,
        /// so either can be shown without the other.
        /// </summary>
        [Space]
        [SerializeField]
        private LocalizableText unusableIfStance;
        [SerializeField]
        private LocalizableText unusableIfIntimidated;

        public string SummarySuccess => summarySuccess.GetLocalizedText();
        public string SummaryFailure => summaryFailure.GetLocalizedText();

        public string BaseAbilityFormula => baseAbilityFormula.GetLocalizedText();
        public string BaseDifficultyFormula => baseDifficultyFormula.GetLocalizedText();

        public string Success => success.GetLocalizedText();
        public string Failure => failure.GetLocalizedText();
        public string UnusableIfStance => unusableIfStance.GetLocalizedText();
        public string UnusableIfIntimidated => unusableIfIntimidated.GetLocalizedText();

        private void OnValidate() {}
    }
}
