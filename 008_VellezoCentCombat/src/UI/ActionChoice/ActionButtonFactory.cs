/*
 * Creates action buttons as children of one parent, titling each and attaching a hotkey trigger
 * bound to the shared input listener; MakeButtonFirst does the same and then moves the button
 * ahead of its siblings.
 */
using Vellezo.Cent.Common.Input;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI.ActionChoice
{
    public class ActionButtonFactory
    {
        private Transform parent;
        private ActionButton btnPrefab;
        private InputListenerBase listener;

        public ActionButtonFactory(Transform parent, ActionButton btnPrefab, InputListenerBase listener)
        {
            this.parent = parent;
            this.btnPrefab = btnPrefab;
            this.listener = listener;
        }

        public ActionButton MakeButton(Hotkey buttonHotkey, string label)
        {
            var button = GameObject.Instantiate(btnPrefab, parent);
            button.SetTitle(label);
            button.AddHotkeyTrigger(listener, buttonHotkey);
            return button;
        }
        public ActionButton MakeButtonFirst(Hotkey buttonHotkey, string label)
        {
            var button = MakeButton(buttonHotkey, label);
            // The first sibling index puts this button before the parent's other children in
            // hierarchy order.
            button.transform.SetAsFirstSibling();
            return button;
        }
    }
}
