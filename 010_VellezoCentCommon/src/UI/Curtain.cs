/*
 * Blocks a CanvasGroup behind a fading screen. LaunchBlock disables interaction and enables the
 * optional animator. It then waits delayLaunchFading, runs the fader's show, and waits out
 * minDuration before raising BlockLaunchCompleted. RetractBlock either hides instantly or waits
 * for any launch in progress before fading out. Both retract paths end in OnBlockRetractEnd, which
 * restores interaction, stops the animator and raises BlockRetractCompleted. blockLaunchExecuting
 * is the shared flag that orders launch and retract.
 */
using System;
using System.Collections;
using Vellezo.Cent.Common.UI.Fading;
using UnityEngine;

namespace Vellezo.Cent.Common.UI
{
    public class Curtain : MonoBehaviour
    {
        [SerializeField, Tooltip("The UI that is prevented from interaction when the Curtain is active")]
        private CanvasGroup cgToBlock;

        [SerializeField, Tooltip("Gradually displays the appearance/disappearance of the Curtain")]
        private ScreenFader fader;

        [SerializeField, Tooltip("An optional animator showing an icon while the curtain is active")] 
        private Animator activeDepictionAnimator;

        [SerializeField, Tooltip("Once activated, the curtain will remain in effect for at least this duration")]
        private float minDuration;

        [SerializeField, Tooltip("How long before the fader depiction is shown after the block is launched")] 
        private float delayLaunchFading;

        [SerializeField, Tooltip("Whether this curtain should be hidden on Awake")] 
        private bool hideOnAwake;

        /// <summary>
        /// True from the start of DepictLaunch until just before BlockLaunchCompleted is raised.
        /// </summary>
        private bool blockLaunchExecuting;

        public event EventHandler BlockLaunchCompleted;
        public event EventHandler BlockRetractCompleted;

        public void LaunchBlock()
        {
            StartCoroutine(DepictLaunch());
        }

        public void RetractBlock(bool instantRetract = false)
        {
            if (instantRetract)
            {
                // An instant retract during a launch is refused with a warning: the curtain stays
                // up and no event is raised.
                if (blockLaunchExecuting)
                {
                    Debug.LogWarning("Warning: trying to lift the curtain before its time");
                    return;
                }

                fader.InstantHide();
                OnBlockRetractEnd();
            }
            else
            {
                StartCoroutine(DepictRetract());
            }
        }

        private void Awake()
        {
            if (hideOnAwake)
            {
                fader.InstantHide();
                SetActiveAnimator(false);
            }
        }

        private IEnumerator DepictLaunch()
        {
            blockLaunchExecuting = true;
            SetActiveAnimator(true);
            // Only interactable is cleared; blocksRaycasts is left as it was.
            cgToBlock.interactable = false;

            // The minimum timer starts together with the delay, so the delay and the fade count
            // toward it. With minDuration 1, delay 0.2 and a 0.5 s fade, completion comes at 1 s.
            // With a 1.5 s fade it comes at 1.7 s.
            Coroutine waitMin = StartCoroutine(MinDuration());
            yield return new WaitForSeconds(delayLaunchFading);

            var showCoroutine = StartCoroutine(fader.Show());
            yield return showCoroutine;
            // Waiting on the timer after the fade makes completion come at whichever finishes
            // later.
            yield return waitMin;

            blockLaunchExecuting = false;
            BlockLaunchCompleted?.Invoke(this, null);
        }

        private IEnumerator DepictRetract()
        {
            // Polls each frame so the fade-out never starts before the launch has completed.
            while (blockLaunchExecuting)
            {
                yield return null;
            }
            yield return StartCoroutine(fader.Hide());

            OnBlockRetractEnd();
        }

        private IEnumerator MinDuration()
        {
            yield return new WaitForSeconds(minDuration);
        }

        private void OnBlockRetractEnd()
        {
            SetActiveAnimator(false);
            cgToBlock.interactable = true;
            BlockRetractCompleted?.Invoke(this, null);
        }

        private void SetActiveAnimator(bool active)
        {
            // The animator is optional; when it is null, this does nothing.
            if (activeDepictionAnimator != null)
            {
                activeDepictionAnimator.enabled = active;
            }
        }

        private void OnValidate()
        {

        }
    }
}
