/*
 * Asset holding the Stability tuning: base value, per-turn increment and decrement, the distances
 * that double or triple those rates, and the set of known modifier types.
 */
using UnityEngine;

namespace Vellezo.Cent.Characters.NonAbilities
{
    public class StabilityConfiguration : ScriptableObject, IStabilityConfiguration
    {
        [SerializeField, Tooltip("The normal Morale Stability value, without modifiers")]
        int normalStability;

        /// <summary>
        /// Stability applies this with a negative sign regardless of its stored sign.
        /// </summary>
        [Space]
        [SerializeField, Tooltip("Morale lost every turn basic Morale is above Stability")]
        int turnDecrement;

        [SerializeField, Tooltip("Morale gained every turn basic Morale is below Stability")]
        int turnIncrement;

        /// <summary>
        /// These distances are compared with a strict greater-than test, and the triple distance is
        /// checked before the double one.
        /// </summary>
        [Space]
        [SerializeField, Tooltip("When Morale is above or below this distance from Stability, the turn increment and decrement double")]
        int doubleRateDistance;

        [SerializeField, Tooltip("When Morale is above or below this distance from Stability, the turn increment and decrement triple")]
        int tripleRateDistance;

        [Space]
        [SerializeField]
        StabilityModifierSet modifiers;

        public int NormalStability => normalStability;
        public int TurnDecrement => turnDecrement;
        public int TurnIncrement => turnIncrement;
        public int DoubleRateDistance => doubleRateDistance;
        public int TripleRateDistance => tripleRateDistance;
        public IStabilityModifierSet Modifiers { get => modifiers; }

        void OnValidate()
        {
        }
    }
}
