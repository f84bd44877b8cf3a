/*
 * Holds the bash sub-action's tooltip texts in a ScriptableObject set up in the editor, and hands
 * them out as plain strings through IBashSubActionTooltipData. Each property calls
 * GetLocalizedText on its LocalizableText at every read, so nothing is cached here.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Tooltips.Data {
    public class BashSubActionTooltipData : ScriptableObject, IBashSubActionTooltipData {

        [SerializeField]
        private LocalizableText summaryResisted;

        /// <summary>
        /// Space(10f) only adds a 10-pixel gap in the Unity inspector, so the grouping of fields
        /// has no runtime effect.
        /// </summary>
        [Space(10f)]
        [SerializeField]
        private LocalizableText baseOvercomeResFormulaAbility;
        [SerializeField]
        private LocalizableText baseOvercomeResFormulaDifficulty;

        [Space(10f)]
        [SerializeField]
        private LocalizableText resisted;

        public string SummaryResisted => summaryResisted.GetLocalizedText();

        public string BaseOvercomeResFormulaAbility =>
            baseOvercomeResFormulaAbility.GetLocalizedText();
        public string BaseOvercomeResFormulaDifficulty =>
            baseOvercomeResFormulaDifficulty.GetLocalizedText();

        public string Resisted => resisted.GetLocalizedText();

        private void OnValidate() {}
    }
}
