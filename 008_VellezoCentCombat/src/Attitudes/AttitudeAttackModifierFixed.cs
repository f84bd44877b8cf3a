/*
 * Attack modifier strategy that returns one serialized number whatever the attributes are.
 */
using Vellezo.Cent.Characters.Attributes;
using UnityEngine;

namespace Vellezo.Cent.Combat.Attitudes
{
    public class AttitudeAttackModifierFixed : AttitudeAttackModifier
    {
        [SerializeField]
        private int modifier = default;
        /// <summary>
        /// Read by the tooltip composers, which print the value without needing an attribute set.
        /// </summary>
        internal int Modifier => modifier;

        public override int GetAttackModifier(IAttributeSet effectiveAttributes)
        {
            return modifier;
        }
    }
}
