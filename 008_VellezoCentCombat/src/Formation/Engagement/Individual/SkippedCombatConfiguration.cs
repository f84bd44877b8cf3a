using Vellezo.Cent.Combat.Performance;
using Vellezo.Cent.Combat.Performance.PostCombat;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    /// <summary>
    /// Tuning asset for duels the player skips: the health share the fighter loses and the
    /// performance settings that grade the result.
    /// </summary>
    public class SkippedCombatConfiguration : ScriptableObject, ISkippedCombatConfiguration
    {
        [SerializeField, Tooltip("Minimum percentage of the fighter's health lost in a skipped combat")]
        private float damagePercentageMin;
        [SerializeField, Tooltip("Maximum percentage of the fighter's health lost in a skipped combat")]
        private float damagePercentageMax;
        [SerializeField, Tooltip("The health percentage lost in a skipped combat never goes past this value")]
        private float damagePercentageLimit;
        [SerializeField, Tooltip("Added to the percentage per point of the opponent's attack over the fighter's defense")]
        private float damagePercentagePerPoint;
        [SerializeField, Tooltip("Multiplies the percentage when the fighter stands on unfavourable ground")]
        private float groundMultiplier;

        [Space(10)]
        [SerializeField] private PerformanceConfiguration performanceSettings;
        [SerializeField] private PerformanceResultConfiguration performanceResultSettings;

        public float DamagePercentageMin => damagePercentageMin;
        public float DamagePercentageMax => damagePercentageMax;
        public float DamagePercentageLimit => damagePercentageLimit;
        public float DamagePercentagePerPoint => damagePercentagePerPoint;
        public float GroundMultiplier => groundMultiplier;
        public IPerformanceConfiguration PerformanceSettings => performanceSettings;
        public IPerformanceResultConfiguration PerformanceResultSettings => performanceResultSettings;

        private void OnValidate()
        {
        }
    }
}
