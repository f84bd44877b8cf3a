/*
 * Groups the localizable strings for the shield push tooltip: a title, three description lines and
 * three row templates. TooltipStrategyShieldPush fills the PAR1 parameter of RowDamage and
 * RowFatigue from ShieldPushConfiguration, and passes RowDamageExemption with an extra argument.
 * Each property calls GetLocalizedText every time it is read.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.Special.Tooltips {
    public class ShieldPushTooltipText : ScriptableObject {
        [SerializeField] private LocalizableText title;
        [Space(10)]
        [SerializeField] private LocalizableText descriptionStrCon;
        [SerializeField] private LocalizableText descriptionDepth;
        [SerializeField] private LocalizableText descriptionNoIndividual;
        [Space(10)]
        [SerializeField] private LocalizableText rowFatigue;
        [SerializeField] private LocalizableText rowDamage;
        [SerializeField] private LocalizableText rowDamageExemption;

        public string Title { get { return title.GetLocalizedText(); } }

        public string DescriptionStrCon { get { return descriptionStrCon.GetLocalizedText(); } }
        public string DescriptionDepth { get { return descriptionDepth.GetLocalizedText(); } }
        public string DescriptionNoIndividual { get { return descriptionNoIndividual.GetLocalizedText(); } }

        public string RowFatigue { get { return rowFatigue.GetLocalizedText(); } }
        public string RowDamage { get { return rowDamage.GetLocalizedText(); } }
        public string RowDamageExemption { get { return rowDamageExemption.GetLocalizedText(); } }

        private void OnValidate() {
        }
    }
}
