/*
 * Holds the recoup focus action's tooltip texts and one numeric threshold in a ScriptableObject
 * asset behind IRecoupFocusActionTooltipData. The text properties call GetLocalizedText on each
 * read.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Tooltips.Data {
    public class RecoupFocusActionTooltipData : ScriptableObject,
        IRecoupFocusActionTooltipData
    {

        [SerializeField]
        private LocalizableText effect;
        [SerializeField]
        private LocalizableText fatigueLaterIncrement;

        [Space(10f)]
        [SerializeField]
        private LocalizableText cooldown;

        [Space(10f)]
        [SerializeField]
        private LocalizableText unusableIfFatigue;
        /// <summary>
        /// unusableFatigueLevel is the only non-text value among these tooltip assets. It is a
        /// plain int set in the inspector and returned as it is, with no range check here.
        /// </summary>
        [SerializeField]
        private int unusableFatigueLevel;

        public int UnusableFatigueLevel => unusableFatigueLevel;

        public string Effect => effect.GetLocalizedText();
        public string FatigueLaterIncrement => fatigueLaterIncrement.GetLocalizedText();
        public string UnusableIfFatigue => unusableIfFatigue.GetLocalizedText();
        public string Cooldown => cooldown.GetLocalizedText();

        private void OnValidate() {}
    }
}
