/*
 * IHotkey built in code through its constructor, holding a key code, a symbol and a Shift flag
 * that cannot change afterwards.
 */
using UnityEngine;

namespace Vellezo.Cent.Common.Input
{
    public class HotkeySimple : IHotkey
    {
        private KeyCode keyCode;
        private string symbol;
        private bool shift;

        /// <summary>
        /// The two-argument form sets shift to false, so the hotkey does not require Shift.
        /// </summary>
        public HotkeySimple(KeyCode keyCode, string symbol) : this(keyCode, symbol, false)
        {
        }

        public HotkeySimple(KeyCode keyCode, string symbol, bool shift)
        {
            this.keyCode = keyCode;
            this.symbol = symbol;
            this.shift = shift;
        }

        public KeyCode AssociatedKeyCode
        {
            get
            {
                return keyCode;
            }
        }

        public bool Shift
        {
            get
            {
                return shift;
            }
        }

        public string Symbol
        {
            get
            {
                return symbol;
            }
        }
    }
}
