/*
 * Holds the localizable texts shown when previewing miscellaneous camp purchases and exposes each
 * one as a string resolved when it is read. PurchaseInfoProducer reads these properties to build
 * preview titles and effect lines, and it fills named parameters in several of them.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Camp.Trading.Misc
{
    public class PurchaseInfoMessageSet : ScriptableObject
    {
        /// <summary>
        /// The three slave texts cover buying, freeing and reselling. The producer uses SlaveBuy as
        /// a template with NAME and VAL and SlaveResell as a template with PAR1, but shows
        /// SlaveFree unchanged.
        /// </summary>
        [SerializeField]
        private LocalizableText slaveBuy;
        [SerializeField]
        private LocalizableText slaveFree;
        [SerializeField]
        private LocalizableText slaveResell;

        [Space]
        [SerializeField]
        private LocalizableText luxuryBuy;

        [Space]
        [SerializeField]
        private LocalizableText artBuy;

        [Space]
        [SerializeField]
        private LocalizableText funBuyPlayer;
        [Space]
        [SerializeField]
        private LocalizableText funBuyTroop;

        /// <summary>
        /// The header and the value template together make the single recurring-cost line of a
        /// slave purchase preview. The template receives the cost as PAR1.
        /// </summary>
        [Space]
        [SerializeField]
        [Tooltip("Additional recurring costs header")]
        private LocalizableText additionalCostsHeader;
        [SerializeField]
        [Tooltip("The template reporting the value of a recurring cost")]
        private LocalizableText additionalCostValueTemplate;

        [Space]
        [SerializeField]
        [Tooltip("Generic string containing an xp alteration")]
        private LocalizableText genericAlterationXp;

        /// <summary>
        /// Each getter calls GetLocalizedText on every read, and this asset caches no translated
        /// string.
        /// </summary>
        public string SlaveBuy => slaveBuy.GetLocalizedText();
        public string SlaveFree => slaveFree.GetLocalizedText();
        public string SlaveResell => slaveResell.GetLocalizedText();

        public string LuxuryBuy => luxuryBuy.GetLocalizedText();

        public string ArtBuy => artBuy.GetLocalizedText();

        public string FunBuyPlayer => funBuyPlayer.GetLocalizedText();
        public string FunBuyTroop => funBuyTroop.GetLocalizedText();

        public string AdditionalCostsHeader => additionalCostsHeader.GetLocalizedText();
        public string AdditionalCostValueTemplate => additionalCostValueTemplate.GetLocalizedText();

        public string GenericAlterationXp => genericAlterationXp.GetLocalizedText();

        private void OnValidate() { }
    }
}
