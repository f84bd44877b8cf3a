/*
 * Key trigger that executes the ICommand found on the same GameObject when its hotkey is pressed;
 * it is never highlightable.
 */
using Vellezo.Cent.Common.Commands;
using UnityEngine;

namespace Vellezo.Cent.Common.Input.Triggers
{
    [RequireComponent(typeof(ICommand))]
    public class KeyTriggerCommandExecutor : KeyTrigger
    {
        public override bool Highlightable { get { return false; } }

        public override void Trigger()
        {
            command.Execute();
        }


        protected override void Awake()
        {
            base.Awake();
            // Only the key code is taken from the inspector hotkey, and it is paired with an empty
            // symbol.
            this.boundKey = new HotkeySimple(associatedHotkey.AssociatedKeyCode, string.Empty);
            // Fetched in Awake, so Trigger depends on an ICommand component being present on this
            // GameObject.
            this.command = this.GetComponent<ICommand>();
        }


        protected override void OnValidate()
        {
            base.OnValidate();
        }


        #pragma warning disable 649
        [SerializeField] private Hotkey associatedHotkey;
        #pragma warning restore 649
        private ICommand command;
    }
}
