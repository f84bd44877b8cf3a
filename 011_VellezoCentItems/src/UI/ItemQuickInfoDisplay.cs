/*
 * Routes each ItemQuickInfo value to its own datum widget, which hides itself on zero. All five
 * fields are refreshed on every call, so a value left over from a previous item is either replaced
 * or hidden.
 */
using UnityEngine;

namespace Vellezo.Cent.Items.UI
{
    public class ItemQuickInfoDisplay : MonoBehaviour
    {
        [SerializeField]
        private ItemQuickInfoDatum craftingQuality;
        [SerializeField]
        private ItemQuickInfoDatum materialQuality;
        [SerializeField]
        private ItemQuickInfoDatum splendor;
        [SerializeField]
        private ItemQuickInfoDatum extraBypassDifficulty;
        [SerializeField]
        private ItemQuickInfoDatum reducedPenalties;

        public void SetInfo(ItemQuickInfo quickInfo)
        {
            craftingQuality.SetValue(quickInfo.CraftingQuality);
            materialQuality.SetValue(quickInfo.MaterialQuality);
            splendor.SetValue(quickInfo.Splendor);
            extraBypassDifficulty.SetValue(quickInfo.ExtraBypassDifficulty);
            // Negative values are still displayed; only exactly zero hides a field.
            reducedPenalties.SetValue(quickInfo.PenaltiesReduction);
        }

        private void OnValidate()
        {
        }
    }
}
