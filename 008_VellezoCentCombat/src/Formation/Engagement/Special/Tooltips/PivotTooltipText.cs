/*
 * Groups the localizable strings for the pivot tooltip: a title, then limit, individual and
 * fatigue texts, then front defense, bravery and damage texts. Each property calls
 * GetLocalizedText every time it is read. The Space attribute only adds a gap in the Unity
 * inspector, and the fields have no other grouping.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.Special.Tooltips {
    public class PivotTooltipText : ScriptableObject {
        [SerializeField] private LocalizableText title;
        [Space(10)]
        [SerializeField] private LocalizableText limit;
        [SerializeField] private LocalizableText individual;
        [SerializeField] private LocalizableText fatigue;

        [SerializeField] private LocalizableText frontDefense;
        [SerializeField] private LocalizableText bravery;
        [SerializeField] private LocalizableText damage;

        public string Title { get { return title.GetLocalizedText(); } }

        public string Limit { get { return limit.GetLocalizedText(); } }
        public string Individual { get { return individual.GetLocalizedText(); } }
        public string Fatigue { get { return fatigue.GetLocalizedText(); } }

        public string FrontDefense { get { return frontDefense.GetLocalizedText(); } }
        public string Bravery { get { return bravery.GetLocalizedText(); } }
        public string Damage { get { return damage.GetLocalizedText(); } }

        private void OnValidate() {
        }
    }
}
