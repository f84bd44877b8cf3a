/*
 * Unity asset giving the integer points per stance lost and per health percent lost, which
 * CombatPerformance multiplies by damage to score it.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Performance
{
    public class PerformanceConfiguration : ScriptableObject, IPerformanceConfiguration
    {
        [SerializeField] private int pointsPerStance;
        [SerializeField] private int pointsPerHealthPercent;

        public int PointsPerStance => pointsPerStance;

        public int PointsPerHealthPercent => pointsPerHealthPercent;

        private void OnValidate() { }
    }
}
