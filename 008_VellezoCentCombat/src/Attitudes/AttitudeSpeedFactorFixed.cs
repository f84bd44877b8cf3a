/*
 * Speed factor strategy that returns one serialized constant and ignores the attributes.
 */
using Vellezo.Cent.Characters.Attributes;
using UnityEngine;

namespace Vellezo.Cent.Combat.Attitudes
{
    public class AttitudeSpeedFactorFixed : AttitudeSpeedFactor
    {
        [SerializeField]
        private int modifier = default;

        /// <summary>
        /// Read by the Careful tooltip composer to print the value.
        /// </summary>
        internal int Modifier => modifier;
        public override int GetSpeedFactor(IAttributeSet effectiveAttributes)
        {
            return modifier;
        }
    }
}
