/*
 * Panel holding the sub-action buttons of one wrapper at a time. Show records the calling wrapper,
 * marks the panel open, activates it and starts a fade-in. Close and GoBack both release the
 * panel: they disable hotkeys, mark it closed, forget the wrapper and start a fade-out. Then Close
 * raises Closed and GoBack raises Back. The GameObject is deactivated only when the fader reports
 * Hidden. CombatFinished stops running fades and removes all tracked buttons.
 */
using Vellezo.Cent.Combat.UI.ActionChoice.Wrappers;
using Vellezo.Cent.Common.Input;
using Vellezo.Cent.Common.UI.Fading;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


namespace Vellezo.Cent.Combat.UI.ActionChoice {
    public class SubActionChoiceContainer : MonoBehaviour, IFinishCombatListener, IActionButtonsContainer {
        [SerializeField] InputListenerBase actionInputListener;

        [Space(10)]
        [SerializeField] PlainFader fader;

        [SerializeField] Button btnCancel;

        /// <summary>
        /// Together with currentWrapper, this lets UIWrapperActionWithSub rebuild buttons only
        /// while the panel is open and owned by that wrapper.
        /// </summary>
        bool isOpen;
        public bool IsOpen { get { return isOpen; } }
        IUIWrapper currentWrapper;
        public IUIWrapper CurrentWrapper { get { return currentWrapper; } }

        public InputListenerBase ActionInputListener {  get { return actionInputListener; } }

        ActionChoiceHotkeyManager hotkeyManager;

        /// <summary>
        /// Only buttons registered through AddButton are tracked here; ClearAll removes exactly
        /// these.
        /// </summary>
        List<ActionButton> actionButtons;

        public event EventHandler Closed;
        public event EventHandler Back;
        public event EventHandler Shown;

        public void Close() {
            Release();
            Closed?.Invoke(this, null);
        }

        public void GoBack() {
            Release();
            Back?.Invoke(this, null);
        }

        public void Show(IUIWrapper callingWrapper) {
            isOpen = true;
            gameObject.SetActive(true);
            currentWrapper = callingWrapper;
            StartCoroutine(fader.Show());
            Shown?.Invoke(this, null);
        }

        public void ClearAll() {
            foreach (var button in actionButtons) {
                button.Remove();
            }
            actionButtons.Clear();
        }

        public void AddButton(ActionButton actionButton) {
            actionButtons.Add(actionButton);
        }

        public void CombatFinished() {
            StopAllCoroutines();
            ClearAll();
            isOpen = false;
            currentWrapper = null;
        }

        /// <summary>
        /// Reads the hierarchy rather than the actionButtons list, returning the ActionButton
        /// components currently found under this object.
        /// </summary>
        public ActionButton[] GetContainedActionButtons() {
            return GetComponentsInChildren<ActionButton>();
        }

        void Awake() {
            this.hotkeyManager = new ActionChoiceHotkeyManager();
            this.actionButtons = new List<ActionButton>();
            // The cancel button goes back rather than closing, so it raises Back and not Closed.
            btnCancel.onClick.AddListener(this.GoBack);
            isOpen = false;
            fader.Hidden += Fader_Hidden;
        }

        void Fader_Hidden(object sender, EventArgs e) {
            gameObject.SetActive(false);
        }

        /// <summary>
        /// The flags are reset before the fade-out starts, so IsOpen is already false while the
        /// fade runs.
        /// </summary>
        void Release() {
            hotkeyManager.DisableHotkeys(this);
            isOpen = false;
            currentWrapper = null;
            StartCoroutine(fader.Hide());
        }

        void OnValidate() {}
    }
}
