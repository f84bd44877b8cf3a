/*
 * Shows and hides the main list of action buttons and hands control to the sub-action container
 * and back. Show activates the object, fades it in, enables every contained button's hotkey and
 * unblocks attitudes. Release, reached through Close or when the sub-action container reports it
 * was shown, disables the hotkeys and starts the fade-out, and the fader's Hidden event then
 * deactivates the object. ContainerChanged is raised with null args on each switch between this
 * list and the sub-action list, and isActive makes Release act only once per Show.
 */
using Vellezo.Cent.Combat.UI.ActionChoice.Wrappers;
using Vellezo.Cent.Combat.UI.Attitudes;
using Vellezo.Cent.Common.Input;
using Vellezo.Cent.Common.UI.Fading;
using System;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI.ActionChoice
{
    /// <summary>
    /// UI component that shows the list of ActionGroups and Subactions the player may choose. It encapsulates a SubActionChoiceContainer, opened when an action with subactions is chosen. It may open an Action to be performed too.
    /// </summary>
    public class ActionChoiceContainer : MonoBehaviour, IWrapperParent, IFinishCombatListener, IActionButtonsContainer
    {
        [SerializeField]
        private PlainFader fader = null;

        [SerializeField]
        private SubActionChoiceContainer subActionsContainer = null;
        [SerializeField]
        private AttitudeToggleGroup attitudeChoiceContainer = null;

        [Space(10), SerializeField]
        private InputListenerBase actionInputListener = null;

        /// <summary>
        /// Keeps no state; it reads the buttons anew from this container on every call.
        /// </summary>
        private ActionChoiceHotkeyManager hotkeyManager;
        /// <summary>
        /// Set by Show and cleared by Release; the deactivation in PrepareForCombatStart and
        /// CombatFinished leaves it unchanged.
        /// </summary>
        private bool isActive = false;

        public event EventHandler ContainerChanged;

        public SubActionChoiceContainer SubActionsContainer => subActionsContainer;
        public IAttitudeChoiceContainer AttitudeChoiceContainer => attitudeChoiceContainer;
        public Transform Transform => transform;
        public InputListenerBase ActionInputListener => actionInputListener;

        public bool IsActive => isActive;

        public void PrepareForCombatStart()
        {
            Activate(false);
            subActionsContainer.Close();
        }

        public void Close()
        {
            Release();
        }
        public void Show()
        {
            isActive = true;
            // Activation must come before StartCoroutine, since Unity cannot start a coroutine on
            // an inactive GameObject; it also lets GetComponentsInChildren find the buttons,
            // because by default that call skips inactive objects.
            Activate(true);
            StartCoroutine(fader.Show());
            hotkeyManager.EnableHotkeys(this);
            attitudeChoiceContainer.UnblockAttitudes();
        }
        public void CombatFinished()
        {
            // Stopping coroutines cuts off any fade in progress, so the fader's Hidden event may
            // not arrive, and the object is deactivated directly.
            StopAllCoroutines();
            Activate(false);
            subActionsContainer.CombatFinished();
        }
        public ActionButton[] GetContainedActionButtons()
        {
            return GetComponentsInChildren<ActionButton>();
        }
        private void Awake()
        {
            this.hotkeyManager = new ActionChoiceHotkeyManager();

            this.subActionsContainer.Shown += SubActionsContainer_Shown;
            this.subActionsContainer.Back += SubActionsContainer_Back;

            fader.Hidden += Fader_Hidden;
        }
        private void OnDestroy()
        {
            this.subActionsContainer.Shown -= SubActionsContainer_Shown;
            this.subActionsContainer.Back -= SubActionsContainer_Back;

            fader.Hidden -= Fader_Hidden;
        }

        private void SubActionsContainer_Shown(object sender, EventArgs e)
        {
            SubActionsContainerOpened();
        }
        private void SubActionsContainer_Back(object sender, EventArgs e)
        {
            // Returning from sub-actions re-runs the full Show, so hotkeys and attitudes are
            // restored before listeners learn of the change.
            Show();
            ContainerChanged?.Invoke(this, null);
        }
        private void Fader_Hidden(object sender, EventArgs e)
        {
            Activate(false);
        }
        private void Activate(bool activate)
        {
            gameObject.SetActive(activate);
        }

        private void SubActionsContainerOpened()
        {
            // Release runs before the event so hotkeys are already off when listeners react.
            Release();
            ContainerChanged?.Invoke(this, null);
        }
        private void Release()
        {
            if (isActive)
            {
                hotkeyManager.DisableHotkeys(this);
                isActive = false;
                // The object stays active during the fade; Fader_Hidden deactivates it once the
                // fade ends.
                StartCoroutine(fader.Hide());
            }
        }

        private void OnValidate()
        {
        }
    }
}
