/*
 * Strategy base for an Attitude's attack modifier, computed from the fighter's effective
 * attributes.
 */
using Vellezo.Cent.Characters.Attributes;
using UnityEngine;

namespace Vellezo.Cent.Combat.Attitudes
{
    public abstract class AttitudeAttackModifier : ScriptableObject
    {
        public abstract int GetAttackModifier(IAttributeSet effectiveAttributes);
    }
}
