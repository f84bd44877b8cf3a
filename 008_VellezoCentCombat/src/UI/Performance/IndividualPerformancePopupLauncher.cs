/*
 * Turns individual performance changes for one fighter into popups. Changes arriving in the same
 * frame are queued and merged: the first one starts a coroutine that waits a frame, sums the
 * variations, and launches one popup with the latest score. RegisterPerformanceTracker sets the
 * event source, and LoadFighterId sets whose changes count.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using Vellezo.Cent.Combat.Performance;

namespace Vellezo.Cent.Combat.UI.Performance
{
    public class IndividualPerformancePopupLauncher : MonoBehaviour
    {
        [SerializeField] private IndividualPerformancePopup popupPrefab;

        private CombatPerformance combatPerformance;
        /// <summary>
        /// Null matches no fighter, so no popups are produced until LoadFighterId runs, and none
        /// again after UnloadFighterId resets the id to null.
        /// </summary>
        private long? fighterId;
        private List<PerformanceChangedEventArgs> performanceChangesInFrame = new List<PerformanceChangedEventArgs>();
        private int lastPerformanceInFrame;
        private bool isProcessing;

        public void RegisterPerformanceTracker(CombatPerformance combatPerformance)
        {
            // Detaching the previous tracker keeps re-registration from producing duplicate
            // popups.
            if (this.combatPerformance != null)
            {
                this.combatPerformance.IndividualScoreChanged -= CombatPerformance_IndividualScoreChanged;
            }

            this.combatPerformance = combatPerformance;
            this.combatPerformance.IndividualScoreChanged += CombatPerformance_IndividualScoreChanged;
        }

        public void LoadFighterId(long fighterId) => this.fighterId = fighterId;
        public void UnloadFighterId() => fighterId = default;

        private void CombatPerformance_IndividualScoreChanged(object sender, PerformanceChangedEventArgs changeData)
        {
            if (changeData.Fighter.Id == fighterId)
            {
                PreparePopup(changeData);
            }
        }

        private void PreparePopup(PerformanceChangedEventArgs changeData)
        {
            performanceChangesInFrame.Add(changeData);
            lastPerformanceInFrame = changeData.ReadableScore;

            StartCoroutine(ProcessPopupLaunch());
        }

        private IEnumerator ProcessPopupLaunch()
        {
            // Later changes in the same frame only join the queue; the coroutine already running
            // will include them.
            if (isProcessing)
            {
                yield break;
            }

            isProcessing = true;

            yield return null;

            int sumInFrame = 0;

            // For example, variations of +3 and -1 in one frame, with a last score of 12, give one
            // popup with score 12 and variation 2.
            foreach (PerformanceChangedEventArgs performance in performanceChangesInFrame)
            {
                sumInFrame += performance.ReadableVariation;
            }

            performanceChangesInFrame.Clear();

            int scoreToDisplay = lastPerformanceInFrame;
            lastPerformanceInFrame = 0;

            LaunchPopup(scoreToDisplay, sumInFrame);

            isProcessing = false;
        }

        private void LaunchPopup(int readableScore, int readableVariation)
        {
            IndividualPerformancePopup popup = Instantiate(popupPrefab, transform);
            popup.InitText(readableScore, readableVariation);
        }

        private void OnEnable()
        {
            if (performanceChangesInFrame.Count > 0)
            {
                StartCoroutine(ProcessPopupLaunch());
            }
        }

        /// <summary>
        /// Deactivating the GameObject stops its coroutines, so the flag is cleared here; queued
        /// changes are then processed by OnEnable.
        /// </summary>
        private void OnDisable()
        {
            isProcessing = false;
        }

        private void OnValidate()
        {
        }
    }
}
