/*
 * Relay asset: calling OnTextRepeat passes the text on to every TextRepeating subscriber.
 */
using System;
using UnityEngine;

namespace Vellezo.Cent.Common.General
{
    public class TextRepeater : ScriptableObject
    {
        public event EventHandler<string> TextRepeating;

        public void OnTextRepeat(string text)
        {
            this.TextRepeating?.Invoke(this, text);
        }
    }
}
