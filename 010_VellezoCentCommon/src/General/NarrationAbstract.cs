/*
 * Asset base for a narration, identified by NarrationId and started through StartNarration.
 */
using UnityEngine;

namespace Vellezo.Cent.Common.General
{
    public abstract class NarrationAbstract : ScriptableObject
    {
        public abstract void StartNarration();
        public abstract string NarrationId { get; }
    }
}
