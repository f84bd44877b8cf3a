/*
 * Trigger that, once per Start, waits the configured delay and then requests the tutorial only if
 * the auto tutorial option is on at that moment.
 */
namespace Vellezo.Cent.Common.Tutorial
{
    using Vellezo.Cent.Common.Options;
    using System;
    using System.Collections;
    using UnityEngine;

    public class TutorialTriggerOption : MonoBehaviour, ITutorialTrigger
    {
        [SerializeField]
        private OptionOnOff autoTutorialOption = null;
        [SerializeField]
        [Tooltip("Seconds to wait before the tutorial is launched")]
        private float delay = 0.000f;

        public event EventHandler TutorialRequested;

        private void Start()
        {
            StartCoroutine(LaunchTutorial());
        }

        private IEnumerator LaunchTutorial()
        {
            // WaitForSeconds uses scaled time, so a time scale of 0 holds the request back; the
            // option is checked after the wait, so switching it off during the delay cancels the
            // request.
            yield return new WaitForSeconds(this.delay);
            if (this.autoTutorialOption.IsEnabled())
            {
                TutorialRequested?.Invoke(this, null);
            }
        }

        private void OnValidate()
        {
        }
    }
}
