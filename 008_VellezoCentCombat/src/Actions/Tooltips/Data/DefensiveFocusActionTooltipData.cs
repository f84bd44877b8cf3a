/*
 * Keeps the defensive focus action's tooltip texts in a ScriptableObject asset and exposes them
 * through IDefensiveFocusActionTooltipData. Six LocalizableText fields map one to one onto six
 * string properties, and Space gaps group them in the inspector. Each property looks its text up
 * again with GetLocalizedText on every read rather than storing the result.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Tooltips.Data {
    public class DefensiveFocusActionTooltipData : ScriptableObject,
        IDefensiveFocusActionTooltipData
    {

        [SerializeField]
        private LocalizableText summary;
        [Space(10f)]
        [SerializeField]
        private LocalizableText effect;
        [Space(10f)]
        [SerializeField]
        private LocalizableText speedFactorReduction;
        [SerializeField]
        private LocalizableText moraleReduction;
        [Space(10f)]
        [SerializeField]
        private LocalizableText fatigueExplanation;
        [Space(10f)]
        [SerializeField]
        private LocalizableText unusableIfMorale;

        public string Summary => summary.GetLocalizedText();
        public string Effect => effect.GetLocalizedText();
        public string SpeedFactorReduction => speedFactorReduction.GetLocalizedText();
        public string MoraleReduction => moraleReduction.GetLocalizedText();
        public string FatigueExplanation => fatigueExplanation.GetLocalizedText();
        public string UnusableIfMorale => unusableIfMorale.GetLocalizedText();

        private void OnValidate() {}
    }
}
