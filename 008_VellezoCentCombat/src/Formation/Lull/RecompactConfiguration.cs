/*
 * Holds designer-set integer tuning values for the recompact step as a Unity asset and exposes
 * them read-only through IRecompactConfiguration. The tooltips describe how each value enters the
 * recovery formulas, but this class only stores the values and performs no arithmetic.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Lull
{
    public class RecompactConfiguration : ScriptableObject, IRecompactConfiguration
    {
        [SerializeField, Tooltip("Divisor applied to the primary abilities to determine the upper bound")]
        private int primaryAbilitiesDivisor;
        [SerializeField, Tooltip("Weight of CHA used in the primary and secondary formulas")]
        private int multiplierCharisma;
        [SerializeField, Tooltip("Weight of AWA used in the primary and secondary formulas")]
        private int multiplierAwareness;
        [SerializeField, Tooltip("Multiplier used by Troop's Opinion in the primary formula")]
        private int multiplierOpinion;

        /// <summary>
        /// Per the tooltips, lower bound = upper bound × lowerBoundMultiplier ÷ lowerBoundDivisor.
        /// For example, an upper bound of 20 with multiplier 1 and divisor 2 gives 10. The
        /// multiplier must stay below the divisor so that the lower bound stays below the upper
        /// bound.
        /// </summary>
        [SerializeField, Tooltip("Multiplies the upper bound of the recoverable amount to obtain the lower bound. It must be smaller than the divisor so that the lower bound is smaller than the upper bound")]
        private int lowerBoundMultiplier;
        [SerializeField, Tooltip("Divides the upper bound of the recoverable amount to obtain the lower bound")]
        private int lowerBoundDivisor;

        /// <summary>
        /// Per its tooltip, an average of the secondary abilities below this value makes the boost
        /// negative.
        /// </summary>
        [SerializeField, Tooltip("Minimum value of the average of the secondary abilities used to calculate the boost to the rolled recovered amount. Below this value, the boost becomes a penalty")]
        private int secondaryBoostMinimum;
        [SerializeField, Tooltip("The secondary boost is divided by this value before being applied")]
        private int secondaryBoostDivisor;

        public int PrimaryAbilitiesDivisor => primaryAbilitiesDivisor;
        public int LowerBoundMultiplier => lowerBoundMultiplier;
        public int LowerBoundDivisor => lowerBoundDivisor;
        public int MultiplierCharisma => multiplierCharisma;
        public int MultiplierAwareness => multiplierAwareness;
        public int MultiplierOpinion => multiplierOpinion;
        public int SecondaryBoostMinimum => secondaryBoostMinimum;
        public int SecondaryBoostDivisor => secondaryBoostDivisor;

        /// <summary>
        /// The body is empty, so no field is checked or clamped when it is edited in the inspector.
        /// </summary>
        private void OnValidate()
        {

        }
    }
}
