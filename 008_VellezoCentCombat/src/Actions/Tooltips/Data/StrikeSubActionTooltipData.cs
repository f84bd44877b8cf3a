/*
 * Stores the strike sub-action's tooltip texts in a ScriptableObject asset and exposes them
 * through IStrikeSubActionTooltipData. There are three summaries: plain success, success with a
 * wound, and failure. These are followed by armor bypass, hardpressed damage, hit, and grazed
 * texts. Every property calls GetLocalizedText on its field when read, so changes in localization
 * show up on the next access.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Tooltips.Data {
    public class StrikeSubActionTooltipData : ScriptableObject,
        IStrikeSubActionTooltipData
    {

        [SerializeField]
        private LocalizableText summarySuccess;
        [SerializeField]
        private LocalizableText summarySuccessWound;
        [SerializeField]
        private LocalizableText summaryFailure;

        [Space(10f)]
        [SerializeField]
        private LocalizableText bypassArmor;

        [Space(10f)]
        [SerializeField]
        private LocalizableText success;

        /// <summary>
        /// Hardpressed damage has a general text and a ByBp variant, which mirrors the split used
        /// for hit damage below.
        /// </summary>
        [SerializeField]
        private LocalizableText hardpressedDamage;
        [SerializeField]
        private LocalizableText hardpressedDamageByBp;

        [Space(10f)]
        [SerializeField]
        private LocalizableText hit;

        /// <summary>
        /// The hit group has four texts with no gaps between them: base hit damage, the soft-spot
        /// bonus, damage by Bp, and fatigue damage by Bp. Each is read separately.
        /// </summary>
        [SerializeField]
        private LocalizableText hitDamage;
        [SerializeField]
        private LocalizableText hitDamageSoftSpotBonus;
        [SerializeField]
        private LocalizableText hitDamageByBp;
        [SerializeField]
        private LocalizableText fatigueDamageByBp;

        [Space(10f)]
        [SerializeField]
        private LocalizableText grazed;

        public string SummarySuccess => summarySuccess.GetLocalizedText();
        public string SummarySuccessWound => summarySuccessWound.GetLocalizedText();
        public string SummaryFailure => summaryFailure.GetLocalizedText();
        public string BypassArmor => bypassArmor.GetLocalizedText();
        public string Success => success.GetLocalizedText();
        public string HardpressedDamage => hardpressedDamage.GetLocalizedText();
        public string HardpressedDamageByBp => hardpressedDamageByBp.GetLocalizedText();

        public string Hit => hit.GetLocalizedText();
        public string HitDamage => hitDamage.GetLocalizedText();
        public string HitDamageSoftSpotBonus => hitDamageSoftSpotBonus.GetLocalizedText();
        public string HitDamageByBp => hitDamageByBp.GetLocalizedText();
        public string FatigueDamageByBp => fatigueDamageByBp.GetLocalizedText();

        public string Grazed => grazed.GetLocalizedText();

        private void OnValidate() {}
    }
}
