/*
 * Waits through the timing of a speed-change depiction before a round and then raises
 * SpeedUpdateDepicted; this class only waits and shows nothing itself. Each wait takes the
 * adjusted durations from the depiction configuration.
 */
using Vellezo.Cent.Combat.Fighters.Speed;
using Vellezo.Cent.Combat.UI.Speed;
using System;
using System.Collections;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI.Coordinators
{
    public class PreRoundDepictionCoordinator : MonoBehaviour, IPreRoundDepictionCoordinator
    {
        [SerializeField]
        private RoundSpeedDepictionConfiguration depictionSettings = null;
        
        public event EventHandler SpeedUpdateDepicted;

        public void SpeedUpdateDepiction(SpeedChangedInfo speedChangedInfo)
        {
            StartCoroutine(DepictSpeedUpdate(speedChangedInfo));
        }

        private IEnumerator DepictSpeedUpdate(SpeedChangedInfo speedChangedInfo)
        {
            yield return new WaitForSeconds(depictionSettings.AdjustedInitialPause);
            yield return new WaitForSeconds(depictionSettings.AdjustedSpeedFactorChangeDuration);
            // A truncated speed adds a pause and a second change duration. The total is initial +
            // change + final, or initial + change + pause before truncation + change + final when
            // truncated.
            if (speedChangedInfo.IsSpeedTruncated)
            {
                yield return new WaitForSeconds(depictionSettings.AdjustedPauseBeforeTruncation);
                yield return new WaitForSeconds(depictionSettings.AdjustedSpeedFactorChangeDuration);
            }
            yield return new WaitForSeconds(depictionSettings.AdjustedFinalPause);

            // Raised with null EventArgs once all waits are done.
            SpeedUpdateDepicted?.Invoke(this, null);
        }
				private void OnValidate()
				{
				}
		}
}
