/*
 * Editor-created hotkey asset holding a key code, the symbol text for it and whether Shift must be
 * held, all exposed read-only through IHotkey.
 */
using UnityEngine;

namespace Vellezo.Cent.Common.Input
{
    [CreateAssetMenu(fileName = "Hotkey", menuName = "Cent/Input/Hotkey")]
    public class Hotkey : ScriptableObject, IHotkey
    {
        [SerializeField]
        private KeyCode associatedKeyCode;
        /// <summary>
        /// Nothing here checks that symbol matches associatedKeyCode; the two are set independently
        /// in the inspector.
        /// </summary>
        [SerializeField]
        private string symbol;
        [SerializeField, Tooltip("Whether this Hotkey requires Shift pressed")]
        private bool shift;

        public KeyCode AssociatedKeyCode
        {
            get
            {
                return associatedKeyCode;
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

        private void OnValidate()
        {
        }
    }
}
