using System.Collections.Generic;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.UnityExtentions;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Characters.UI.Inventory
{
    /// <summary>
    /// Component of a view displaying penalties applied on the evaluation of a Character attributes
    /// </summary>
    public class PenaltySummarDisplay : MonoBehaviour
    {
        //text displayed when the given penalties have no record
        [SerializeField] private TMP_Text txtNoPenalties = default;

        //prefabs used for each penalty row, and container where the instances will be set
        [SerializeField, Tooltip("The prefab used for each penalty row")] 
        private TextPair penaltyRowPrefab = default;

        /// <summary>
        /// Penalty rows are instantiated here and removed on each new call.
        /// </summary>
        [SerializeField] 
        private ContainerTransform container = default;
        

        public void DisplayPenalties(IReadOnlyCollection<AttributePenaltyRow> penaltyRecords)
        {
            // Rows from a previous call are removed before the new ones are added.
            container.ClearContainer();

            // The "no penalties" text shows only when the collection is empty, and is hidden again
            // as soon as any row exists.
            txtNoPenalties.gameObject.SetActive(penaltyRecords.Count == 0);

            foreach (AttributePenaltyRow penalty in penaltyRecords)
            {
                // One label/value row per record, in the collection's order.
                var instance = Instantiate(penaltyRowPrefab, container.Transform);
                instance.SetContent(penalty.AttributeName, penalty.Penalty);
            }
        }


        private void OnValidate()
        {
        }
    }
}
