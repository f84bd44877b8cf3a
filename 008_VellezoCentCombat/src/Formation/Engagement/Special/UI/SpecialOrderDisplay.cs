using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.Special.UI
{
    /// <summary> Visualizes active Special Order icons </summary>
    public class SpecialOrderDisplay : MonoBehaviour
    {
        [SerializeField]
        private SpecialOrderIcon iconPrefab;

        [SerializeField]
        private SpecialOrderIconConfiguration[] iconSettings;

        /// <summary>
        /// Keyed by order Id, so there is at most one icon per order.
        /// </summary>
        private Dictionary<string, SpecialOrderIcon> currentIcons = new Dictionary<string, SpecialOrderIcon>();

        /// <summary> True if there is at least one Special Order shown on the UI </summary>
        public bool HasSpecialOrder
        {
            // Includes icons created without a configuration, since those are registered too.
            get { return currentIcons.Count > 0; }
        }

        /// <summary> To be called when a Special Order has been activated and its icon is required to be shown </summary>
        public void ShowOrderIcon(string orderId)
        {
            // A repeated activation for the same Id is ignored.
            if (currentIcons.ContainsKey(orderId)) { return; } //already shown

            //Ensure correct initialization
            SpecialOrderIcon newIcon = Instantiate(iconPrefab, this.transform);

            // If two configurations share an Id, the first one in the array wins.
            SpecialOrderIconConfiguration iconConfig = iconSettings.FirstOrDefault(i => i.SoBaseSettings.Id == orderId);
            if (iconConfig == null)
            {
                Debug.LogWarning("No icon was found for Special Order with Id " + orderId);
            }
            else
            {
                newIcon.InitIcon(iconConfig.IconSprite);
            }

            //Register
            currentIcons.Add(orderId, newIcon);
        }

        /// <summary> To be called when a Special Order has been de-activated and its icon is required to be unshown </summary>
        public void RemoveOrderIcon(string orderId)
        {
            if (currentIcons.ContainsKey(orderId))
            {
                SpecialOrderIcon toRemove = currentIcons[orderId];
                // Removes the entry before destroying, so the count drops at once even though
                // Unity destroys at frame end.
                currentIcons.Remove(orderId);
                Destroy(toRemove.gameObject);
            }
        }

        public void RemoveAllIcons()
        {
            // Safe to destroy inside the loop because the dictionary is cleared only after it.
            foreach (KeyValuePair<string,SpecialOrderIcon> icon in currentIcons)
            {
                Destroy(icon.Value.gameObject);
            }
            currentIcons.Clear();
        }

        #region DEBUG

        private void OnValidate()
        {
        }
        #endregion
    }
}
