/*
 * Asset of tuning values for Recoup Focus. RecoverTracker.RecoupFocusCooldownAlteration multiplies
 * the first two values by fatigue level and remaining actions and returns the difference; for
 * example, 3 fatigue levels at 2 and 2 remaining actions at 1 give 6 - 2 = 4.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Fighters.ActionStatus
{
    public class RecoupFocusConfiguration : ScriptableObject, IRecoupFocusConfiguration
    {
        [Header("Cooldown Modifiers")]

        [SerializeField, Tooltip("The Cooldown is reduced by this value for each remaining action when Recoup Focus is used")]
        private int cooldownRemainingActions = default;

        [SerializeField, Tooltip("The Cooldown is increased by this value for each level of Fatigue accumulated")]
        private int cooldownFatigueLevel = default;

        [Header("Fatigue")]

        [SerializeField, Tooltip("The Fatigue cost of the first Recover is multiplied by this value (and rounded down) when made with Recoup Focus active")]
        private float fatigueCostMultiplier = default;

        public int CooldownRemainingActions => cooldownRemainingActions;

        public int CooldownFatigueLevel => cooldownFatigueLevel;

        public float FatigueCostMultiplier => fatigueCostMultiplier;

        private void OnValidate()
        {

        }
    }
}
