/*
 * Toggles combat pause: the paused flag drives both the Pauser component's enabled state and the
 * pause overlay. Pausing is allowed only after the action choice manager has finished waiting for
 * input, and it is blocked again while the manager waits.
 */
using System;

using UnityEngine;

using Vellezo.Cent.Combat.UI.ActionChoice;
using Vellezo.Cent.Common.UnityExtentions;

namespace Vellezo.Cent.Combat.UI.Pause
{
    public class CombatPauser : MonoBehaviour
    {
        [SerializeField] private PauseDisplay pauseDisplay;

        [SerializeField] private ActionChoiceManager actionChoiceManager;
        [SerializeField] private Pauser pauser;

        private bool paused;
        private bool canPause;

        public void TogglePause()
        {
            // Unpausing is always allowed. Pausing is refused while canPause is false, which holds
            // from startup until the first InputWaitingEnded and during each input wait.
            if (!canPause && !paused)
            {
                return;
            }

            if (!paused)
            {
                paused = true;
            }
            else
            {
                paused = false;
            }

            pauser.enabled = paused;
            pauseDisplay.SetPause(paused);
        }

        private void Awake()
        {
            pauser.enabled = paused;
        }

        private void Start()
        {
            pauseDisplay.SetPause(paused);

            actionChoiceManager.InputWaitingStarted += ActionChoiceManager_InputWaitingStarted;
            actionChoiceManager.InputWaitingEnded += ActionChoiceManager_InputWaitingEnded;
        }

        private void ActionChoiceManager_InputWaitingStarted(object sender, EventArgs e)
        {
            canPause = false;
        }

        private void ActionChoiceManager_InputWaitingEnded(object sender, EventArgs e)
        {
            canPause = true;
        }

        private void OnValidate()
        {
        }
    }
}
