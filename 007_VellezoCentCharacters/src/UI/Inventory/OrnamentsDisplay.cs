/*
 * Rebuilds the ornament list by calling ClearContainer on the container, then adding one
 * ItemDisplay instance per ornament in the collection's order; an empty collection adds no rows.
 */
using System.Collections.Generic;
using Vellezo.Cent.Common.UnityExtentions;
using Vellezo.Cent.Items.Ornaments;
using Vellezo.Cent.Items.UI;
using UnityEngine;

namespace Vellezo.Cent.Characters.UI.Inventory
{
    public class OrnamentsDisplay : MonoBehaviour
    {
        [SerializeField] private ContainerTransform container = default;
        [SerializeField] private ItemDisplay ornamentDisplayPrefab = default;


        public void DisplayOrnaments(IReadOnlyCollection<IOrnament> ornaments)
        {
            container.ClearContainer();

            foreach (IOrnament ornament in ornaments)
            {
                var instance = Instantiate(ornamentDisplayPrefab, container.Transform);
                instance.DisplayItem(ornament);
            }
        }

        
        private void OnValidate()
        {
        }
    }
}
