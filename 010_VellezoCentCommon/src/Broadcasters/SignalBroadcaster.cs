/*
 * A scriptable asset that relays a bare signal: calling OnSignal raises Signalling with the asset
 * as sender and null arguments.
 */
using System;
using UnityEngine;

namespace Vellezo.Cent.Common.Broadcasters
{
    [CreateAssetMenu(fileName = "Signal Broadcaster", menuName = "Vellezo/Broadcasters/Signal")]
    public class SignalBroadcaster : ScriptableObject
    {
        public event EventHandler Signalling;

        public void OnSignal()
        {
            Signalling?.Invoke(this, null);
        }
    }
}
