/*
 * Shows only an item's icon sprite in an Image, without quick info or carrier state; a null item
 * throws on the Icon read.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Items.UI
{
    public class ItemSimpleIcon : MonoBehaviour
    {
        [SerializeField]
        protected Image imgItem;

        public void DisplayIcon(IItem item)
        {
            imgItem.sprite = item.Icon;
        }

        private void OnValidate()
        {
        }
    }
}
