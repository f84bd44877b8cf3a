/*
 * A ScriptableObject that lets listeners subscribe to building-quality value notifications.
 */
using System;
using UnityEngine;

namespace Vellezo.Cent.GlobalVars
{
    public class VarChangeBroadcaster : ScriptableObject
    {
        public event EventHandler<float> BuildingLastQualityDone;

        public void OnBuildingLastQuality(float value) {
            // The null-conditional operator skips the call when nobody has subscribed.
            BuildingLastQualityDone?.Invoke(this, value);
        }
    }
}
