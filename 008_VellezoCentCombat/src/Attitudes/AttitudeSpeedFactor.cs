/*
 * Strategy base for an Attitude's per-round speed factor change, computed from effective
 * attributes.
 */
using Vellezo.Cent.Characters.Attributes;
using UnityEngine;

namespace Vellezo.Cent.Combat.Attitudes
{
    public abstract class AttitudeSpeedFactor : ScriptableObject
    {
        public abstract int GetSpeedFactor(IAttributeSet effectiveAttributes);
    }
}
