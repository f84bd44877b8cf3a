/*
 * Rebuilds a list of armor rows, one per body part summary. PublishSummary first calls
 * ClearContainer. It then goes through the collection in enumeration order: for each summary it
 * instantiates the row prefab under the container's transform, fills the row and gives it a
 * striped background.
 */
using System.Collections.Generic;
using Vellezo.Cent.Characters.Anatomy;
using Vellezo.Cent.Common.UnityExtentions;
using UnityEngine;

namespace Vellezo.Cent.Characters.UI.Inventory
{
    public class ArmorBodySummaryDisplay : MonoBehaviour
    {
        [SerializeField] private ArmorBodyPartRecord recordPrefab;

        [SerializeField] private ContainerTransform container;

        [SerializeField] [Tooltip("Background for odd rows")]
        private Sprite oddBackground;

        [SerializeField] [Tooltip("Background for even rows")]
        private Sprite evenBackground;

        public void PublishSummary(IReadOnlyCollection<BodyPartArmorSummary> armorProtectionSummary)
        {
            container.ClearContainer();

            var currentRow = 0;
            foreach (var record in armorProtectionSummary)
            {
                // The counter is raised before it is used, so rows are numbered from 1: rows 1, 2
                // and 3 get the odd, even and odd sprites. An empty collection adds no rows.
                currentRow++;
                
                var portectionRecord = Instantiate(recordPrefab, container.Transform);
                portectionRecord.PublishArmorSummary(record);
                portectionRecord.SetBackground(currentRow % 2 == 0 ? evenBackground : oddBackground);
            }
        }

        private void OnValidate()
        {
            recordPrefab.ThrowExceptionIfNull();
            container.ThrowExceptionIfNull();
            
            oddBackground.ThrowExceptionIfNull();
            evenBackground.ThrowExceptionIfNull();
        }
    }
}
