/*
 * Fills a container with one prefab instance per opponent performance, in the order given. Each
 * instance shows the pair and the consequence computed from its readable score. A new
 * PerformanceResultCalculator is built from the serialized settings on every call.
 */
using Vellezo.Cent.Combat.Performance;
using Vellezo.Cent.Combat.Performance.PostCombat;
using Vellezo.Cent.Combat.Performance.UI;
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Combat.Fighters.Details.UI
{
    public class PerformanceInCombatDisplay : MonoBehaviour
    {
        [SerializeField] private PerformanceVsOpponent performanceVsOpponentPrefab;

        [Tooltip("All the individual performances will be displayed inside this component")]
        [SerializeField] private Transform performancesContainer;

        [SerializeField] private PerformanceResultConfiguration resultSettings;

        public void DisplayPerformance(IReadOnlyCollection<IndividualPerformance> fighterPerformancePairs)
        {
            var resultCalculator = new PerformanceResultCalculator(resultSettings);

            foreach (IndividualPerformance pPair in fighterPerformancePairs)
            {
                // The consequence comes from the calculator built from resultSettings, taking only
                // the pair's ReadableScore as input.
                var consequence = resultCalculator.Consequence(pPair.ReadableScore);
                // Each instance is created as a child of performancesContainer and then given the
                // pair and its consequence.
                PerformanceVsOpponent perfDisplay = Instantiate(performanceVsOpponentPrefab, performancesContainer);
                perfDisplay.DisplayPerformance(pPair, consequence);
            }
        }

        private void OnValidate()
        {

        }
    }
}
