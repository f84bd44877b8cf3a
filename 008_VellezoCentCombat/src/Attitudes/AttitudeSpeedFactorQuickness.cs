/*
 * Speed factor strategy that scales the fighter's effective Quickness.
 */
using Vellezo.Cent.Characters.Attributes;
using UnityEngine;

namespace Vellezo.Cent.Combat.Attitudes
{
    public class AttitudeSpeedFactorQuickness : AttitudeSpeedFactor
    {
        [SerializeField, Tooltip("The fighter's quickness is multiplied by this value and returned as Speed factor modifier for the Attitude")]
        private int qckMultiplier = default;

        internal int QckMultiplier => qckMultiplier;

        public override int GetSpeedFactor(IAttributeSet effectiveAttributes)
        {
            // Example: Quickness 4 with multiplier 2 gives 8; a negative multiplier gives a
            // negative change, and a multiplier of zero gives 0.
            return effectiveAttributes.Quickness * qckMultiplier;
        }
    }
}
