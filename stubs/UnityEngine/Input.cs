// Stand-in for the engine's Input and KeyCode: keys are fed by EngineHost.Press/Release, the mouse position by
// EngineHost.MousePosition; a key is "down" or "up" during the one frame after the change.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Only part of Unity's KeyCode is declared here; the members present keep Unity's numeric
    /// values, so casts to and from int agree with it.
    /// </summary>
    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Tab = 9,
        Return = 13,
        Escape = 27,
        Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127,
        Keypad0 = 256, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9,
        KeypadEnter = 271,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        Insert = 277, Home, End, PageUp, PageDown,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        RightShift = 303, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt,
        Mouse0 = 323, Mouse1, Mouse2
    }

    public static class Input
    {
        private static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
        private static readonly List<KeyValuePair<KeyCode, bool>> changes = new List<KeyValuePair<KeyCode, bool>>();

        public static bool anyKeyDown => down.Count > 0;

        public static Vector3 mousePosition => EngineHost.MousePosition;

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return up.Contains(key);
        }

        internal static void Change(KeyCode key, bool pressed)
        {
            changes.Add(new KeyValuePair<KeyCode, bool>(key, pressed));
        }

        /// <summary>Applies the presses and releases fed since the last frame.</summary>
        internal static void BeginFrame()
        {
            foreach (var change in changes)
            {
                if (change.Value ? held.Add(change.Key) : held.Remove(change.Key))
                {
                    (change.Value ? down : up).Add(change.Key);
                }
            }
            changes.Clear();
        }

        internal static void EndFrame()
        {
            down.Clear();
            up.Clear();
        }

        internal static void Clear()
        {
            held.Clear();
            changes.Clear();
            EndFrame();
        }
    }
}
