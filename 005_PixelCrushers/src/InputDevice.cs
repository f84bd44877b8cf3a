using UnityEngine;

namespace PixelCrushers
{

    /// <summary>
    /// Preferred input device.
    /// </summary>
    public enum InputDevice
    {
        /// <summary>
        /// Enum order sets the underlying values, so append new devices last.
        /// </summary>
        Joystick,
        Keyboard,
        Mouse,
        Touch
    };
}
