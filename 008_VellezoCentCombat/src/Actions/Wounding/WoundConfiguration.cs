/*
 * Holds the divisor read by WoundCalculator.MarginToWound. That is integer division, so 0 makes
 * every check on a successful roll throw.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Wounding
{
    public class WoundConfiguration : ScriptableObject, IWoundConfiguration
    {
        [SerializeField]
        [Tooltip("The defender's Stance divided by this must be surpassed by the attack roll in order to be a wound")]
        private int defenderStanceDivisor;

        public int DefenderStanceDivisor => defenderStanceDivisor;

        private void OnValidate()
        {
        }
    }
}
