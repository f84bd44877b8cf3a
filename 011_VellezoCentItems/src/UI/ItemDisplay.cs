/*
 * Shows an item in a slot: it stores the item in the carrier, sets the icon and quick info, then
 * calls a virtual hook that subclasses can override to react after the change.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Items.UI
{
    public class ItemDisplay : MonoBehaviour
    {
        [SerializeField] protected Image imgItem;

        [SerializeField] protected ItemCarrier currentItemContainer;

        [SerializeField] protected ItemQuickInfoDisplay quickInfo;

        public void DisplayItem(IItem item)
        {
            currentItemContainer.ContainedItem = item;
            imgItem.sprite = item.Icon;
            quickInfo.SetInfo(item.GetQuickInfo());
            ItemChangePrimitive();
        }

        protected virtual void ItemChangePrimitive()
        {
        }

        private void OnValidate()
        {
        }
    }
}
