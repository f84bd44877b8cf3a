/*
 * Tooltip strategy that shows the details of the item the carrier currently holds, as formation
 * text or default text depending on isFormation. It subscribes to the carrier's item change in
 * Awake and destroys the tracked tooltip when the item changes, so that tooltip does not outlive
 * the item it describes.
 */
using Vellezo.Cent.Common.UI.Tooltips;


using UnityEngine;

namespace Vellezo.Cent.Items.UI.Tooltips
{
    public class TooltipStrategyItemDetails : MonoBehaviour, ITooltipStrategy
    {
        [SerializeField] private ItemCarrier currentItemCarrier;
        [SerializeField] private ItemDetailsDisplay tooltipPrefab;

        [SerializeField, Tooltip("Whether to show the formation-related details of an item, or the default ones")]
        private bool isFormation;

        private ItemDetailsDisplay currentTooltip;

        public GameObject LaunchTooltip(Transform container)
        {
            // Returns null when the carrier is empty, so callers have to handle the case where no
            // tooltip is created.
            if(currentItemCarrier.ContainedItem == null)
            {
                return null;//There is no item at this moment
            }
            // Only the latest tooltip is tracked; launching again overwrites this reference.
            currentTooltip = Instantiate(tooltipPrefab, container);
            var itemInfo = isFormation ? currentItemCarrier.ContainedItem.GetTextInfoFormation() : currentItemCarrier.ContainedItem.GetTextInfo() ;
            currentTooltip.Publish(itemInfo);
            return currentTooltip.gameObject;
        }

        private void Awake()
        {
            currentItemCarrier.ItemChanged += CurrentItemCarrier_ItemChanged;
        }

        private void OnDestroy()
        {
            // The carrier may already be destroyed during teardown, and Unity's overloaded null
            // check covers that case.
            if (currentItemCarrier != null)
            {
                currentItemCarrier.ItemChanged -= CurrentItemCarrier_ItemChanged;
            }
        }

        private void CurrentItemCarrier_ItemChanged(object sender, System.EventArgs e)
        {
            if (currentTooltip != null)
            {
                Destroy(currentTooltip.gameObject);
            }
        }

        private void OnValidate()
        {
        }
    }
}
