/*
 * Collects general tooltip texts in one ScriptableObject exposed through ISharedActionTooltipData.
 * These include base ability and difficulty labels, attack formulas, the success and failure
 * lines, costs, roll modifiers, the no-shield and failure-loss lines, the undisturbed auto-success
 * line and the generic unusable reasons. Unlike the per-action tooltip assets, its two titles come
 * from a HeadlineTooltipText instead of a LocalizableText. Every other property calls
 * GetLocalizedText on its field each time it is read, so no string is cached in this class.
 */
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Tooltips.Data {
    public class SharedActionTooltipData : ScriptableObject, ISharedActionTooltipData {

        /// <summary>
        /// TitleSummary and TitleDetail read Summary and Detail straight from this object, so their
        /// text depends entirely on how HeadlineTooltipText produces those two values.
        /// </summary>
        [SerializeField]
        private HeadlineTooltipText headlinesComposer;

        [Space]
        [SerializeField]
        private LocalizableText baseAbility;
        [SerializeField]
        private LocalizableText baseDifficulty;
        [SerializeField]
        private LocalizableText baseOvercomeResAbility;
        [SerializeField]
        private LocalizableText baseOvercomeResDifficulty;

        /// <summary>
        /// There are two ability formula texts for attacks, one for weapon and one for shield, but
        /// only one attack difficulty formula text.
        /// </summary>
        [Space]
        [SerializeField]
        private LocalizableText baseAbilityFormulaWpnAttack;
        [SerializeField]
        private LocalizableText baseAbilityFormulaShdAttack;
        [SerializeField]
        private LocalizableText baseDifficultyFormulaAttack;

        [Space]
        [SerializeField]
        private LocalizableText succesAttackAndRes;
        [SerializeField]
        private LocalizableText failureAttack;

        [Space]
        [SerializeField]
        private LocalizableText fatigueCost;
        [SerializeField]
        private LocalizableText cooldown;
        [SerializeField]
        private LocalizableText allActionsConsumption;

        /// <summary>
        /// The roll modifier texts are split between attack rolls and overcome-resistance rolls,
        /// following the same split as the base labels above.
        /// </summary>
        [Space]
        [SerializeField]
        private LocalizableText rollModifierAttack;
        [SerializeField]
        private LocalizableText rollModifierOvercomeRes;
        [Space]
        [SerializeField]
        private LocalizableText noShieldDifficulty;

        [Space]
        [SerializeField]
        private LocalizableText failureLossDivisor;

        [Space]
        [SerializeField]
        private LocalizableText undisturbedAutoSuccess;

        /// <summary>
        /// unusableIntro is kept apart from the two specific unusable reasons below it, so the
        /// intro can be read once and followed by whichever reasons apply.
        /// </summary>
        [Space]
        [SerializeField]
        private LocalizableText unusableIntro;
        [SerializeField]
        private LocalizableText unusableIfOffensiveFocus;
        [SerializeField]
        private LocalizableText unusableIfReachSupDenied;

        public string TitleSummary => headlinesComposer.Summary;
        public string TitleDetail => headlinesComposer.Detail;

        public string BaseAbility => baseAbility.GetLocalizedText();
        public string BaseDifficulty => baseDifficulty.GetLocalizedText();

        public string BaseOvercomeResAbility => baseOvercomeResAbility.GetLocalizedText();
        public string BaseOvercomeResDifficulty =>
            baseOvercomeResDifficulty.GetLocalizedText();

        public string BaseAbilityFormulaWpnAttack =>
            baseAbilityFormulaWpnAttack.GetLocalizedText();
        public string BaseAbilityFormulaShdAttack =>
            baseAbilityFormulaShdAttack.GetLocalizedText();
        public string BaseDifficultyFormulaAttack =>
            baseDifficultyFormulaAttack.GetLocalizedText();

        /// <summary>
        /// The property keeps the field's spelling, SuccesAttackAndRes. Renaming it also changes
        /// the ISharedActionTooltipData member it implements.
        /// </summary>
        public string SuccesAttackAndRes => succesAttackAndRes.GetLocalizedText();
        public string FailureAttack => failureAttack.GetLocalizedText();

        public string FatigueCost => fatigueCost.GetLocalizedText();
        public string Cooldown => cooldown.GetLocalizedText();
        public string AllActionsConsumption => allActionsConsumption.GetLocalizedText();

        public string RollModifierAttack => rollModifierAttack.GetLocalizedText();
        public string RollModifierOvercomeRes => rollModifierOvercomeRes.GetLocalizedText();
        public string NoShieldDifficulty => noShieldDifficulty.GetLocalizedText();

        public string FailureLossDivisor => failureLossDivisor.GetLocalizedText();

        public string UndisturbedAutoSuccess => undisturbedAutoSuccess.GetLocalizedText();

        public string UnusableIntro => unusableIntro.GetLocalizedText();
        public string UnusableIfOffensiveFocus => unusableIfOffensiveFocus.GetLocalizedText();
        public string UnusableIfReachSupDenied =>
            unusableIfReachSupDenied.GetLocalizedText();

        private void OnValidate() { }
    }
}
