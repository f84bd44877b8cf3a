/*
 * Groups the localizable strings for the extra effort tooltip: a title, a limit description and
 * three row labels for rolls, penalties and fatigue. Each property calls GetLocalizedText every
 * time it is read, and the Space attributes only add gaps in the Unity inspector.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.Special.Tooltips {
    public class ExtraEffortTooltipText : ScriptableObject {
        [SerializeField] private LocalizableText title;
        [Space(10)]
        [SerializeField] private LocalizableText descriptionLimit;
        [Space(10)]
        [SerializeField] private LocalizableText rowRolls;
        [SerializeField] private LocalizableText rowPenalties;
        [SerializeField] private LocalizableText rowFatigue;

        public string Title { get { return title.GetLocalizedText(); } }

        public string DescriptionLimit { get { return descriptionLimit.GetLocalizedText(); } }

        public string RowRolls { get { return rowRolls.GetLocalizedText(); } }
        public string RowPenalties { get { return rowPenalties.GetLocalizedText(); } }
        public string RowFatigue { get { return rowFatigue.GetLocalizedText(); } }

        private void OnValidate() {
        }
    }
}
