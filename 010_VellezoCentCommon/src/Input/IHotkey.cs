/*
 * Describes a hotkey by its Unity key code, a Shift flag and a display symbol.
 */
using UnityEngine;

namespace Vellezo.Cent.Common.Input
{
    public interface IHotkey
    {
        KeyCode AssociatedKeyCode { get; }
        bool Shift { get; }
        string Symbol { get; }
    }
}
