/*
 * Shows one fighter's name and lays out one element per result in rows beneath it. The results are
 * split into batches of rowSize, each batch gets a new row instance under the opponents container,
 * and each result in a batch gets a new element inside that row.
 */
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.UnityExtentions;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Combat.Performance.PostCombat.UI
{

    public class PostCombatFighterDisplay : MonoBehaviour
    {
        [SerializeField]
        private TMP_Text txtName;

        [Space]
        [SerializeField]
        private ContainerTransform opponentsContainer;

        [SerializeField, Tooltip("A row of enemies")]
        private ContainerTransform opponentsRowPrefab;

        [SerializeField, Tooltip("How many opponents are displayed in a row")]
        private int rowSize;

        [SerializeField, Tooltip("Prefab used to display the performance vs a specific opponent")]
        private PerformanceVsOpponentResult vsOpponentDisplayPrefab;

        public void DisplayFighterResults(string fighterName, IReadOnlyCollection<PerformanceResult> fighterResults, bool isFromFormation)
        {
            txtName.SetText(fighterName);
            // rowSize is the batch size handed to the extractor, so it sets how many opponent
            // elements share one row instance.
            var extractor = new BatchExtractor<PerformanceResult>(fighterResults, rowSize);
            while (extractor.HasBatch)
            {
                var batch = extractor.GetNextBatch();
                var opponentRow = Instantiate(opponentsRowPrefab, opponentsContainer.Transform);
                foreach (var results in batch)
                {
                    PerformanceVsOpponentResult element = Instantiate(vsOpponentDisplayPrefab, opponentRow.Transform);
                    // Whether valor shows comes from each result's own flag, while isFromFormation
                    // is the same for every result of this fighter.
                    element.DisplayPerformance(results, isFromFormation, results.IsPlayerOrPerson);
                }
            }
        }

        private void OnValidate()
        {
        }
    }
}
