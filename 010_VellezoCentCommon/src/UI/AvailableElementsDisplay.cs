/*
 * Keeps one icon instance under this object for each available slot, adding or destroying icons to
 * match the latest count. A stack tracks them, so the most recently added icons are removed first.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Common.UI
{
    public class AvailableElementsDisplay : MonoBehaviour
    {
        [SerializeField, Tooltip("The prefab used for the icon that represents each available slot")]
        private Image iconPrefab;

        private Stack<Image> iconsShown = new Stack<Image>();

        public void SetElements(int available)
        {
            // Negative counts are treated as zero, which removes every icon created here.
            int elements = Mathf.Max(available, 0);
            MatchIconsToElements(elements);
        }

        private void MatchIconsToElements(int elementsAvailable)
        {
            while (elementsAvailable > iconsShown.Count)
            {
                iconsShown.Push(Instantiate(iconPrefab, this.transform));
            }

            while (elementsAvailable < iconsShown.Count)
            {
                Destroy(iconsShown.Pop().gameObject);
            }
        }
    }
}
