/*
 * An action fired by a key, exposing its hotkey symbol, a highlight flag and its transform.
 */
using UnityEngine;

namespace Vellezo.Cent.Common.Input.Triggers
{
    public interface IKeyTrigger
    {
        void Trigger();
        bool Highlightable { get; }
        string HotkeySymbol { get; }
        Transform Transform { get; }
    }
}
