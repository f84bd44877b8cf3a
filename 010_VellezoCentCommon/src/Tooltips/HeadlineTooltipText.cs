/*
 * Asset pairing a summary and a detail text; each property calls GetLocalizedText on every read
 * rather than caching the result.
 */
namespace Vellezo.Cent.Common.Tooltips
{
    using Vellezo.Cent.Localization;
    using UnityEngine;

    public class HeadlineTooltipText : ScriptableObject
    {
        [SerializeField] private LocalizableText summary = null;
        [SerializeField] private LocalizableText detail = null;

        public string Summary => this.summary.GetLocalizedText();
        public string Detail => this.detail.GetLocalizedText();

        private void OnValidate()
        {
        }
    }
}
