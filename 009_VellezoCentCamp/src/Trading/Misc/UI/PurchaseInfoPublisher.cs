/*
 * Renders a purchase preview into a container. It clears the container, adds one title label, then
 * adds one TextPair row per alteration using the tuple's first and second items.
 */
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.UnityExtentions;
using Vellezo.Cent.Localization;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Camp.Trading.Misc.UI
{
    public class PurchaseInfoPublisher : MonoBehaviour
    {
        [SerializeField]
        private TMP_Text txtTitlePrefab;
        [SerializeField]
        private TextPair alterationPrefab;

        [SerializeField]
        private ContainerTransform containerTransform;

        public void Publish(PurchaseInfoOutput output)
        {
            // Clearing first stops rows from an earlier preview from stacking under the new one.
            containerTransform.ClearContainer();
            Instantiate(txtTitlePrefab, containerTransform.Transform).SetText(output.Title);
            foreach(var item in output.Alterations)
            {
                Instantiate(alterationPrefab, containerTransform.Transform).SetContent(item.Item1, item.Item2);
            }
        }

        private void OnValidate()
        {
        }
    }
}
