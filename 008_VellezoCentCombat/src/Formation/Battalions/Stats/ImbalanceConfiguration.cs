/*
 * Unity asset with Imbalance tuning: the hard clamp Limit, the NormalBoundary beyond which
 * penalties start, and per-point amounts for clash penalty, fatigue cost, cohesion loss and
 * Determination loss.
 */
namespace Vellezo.Cent.Combat.Formation.Battalions.Stats
{
    using UnityEngine;

    public class ImbalanceConfiguration : ScriptableObject, IImbalanceConfiguration
    {
        /// <summary>
        /// Imbalance clamps to plus or minus this value and treats an absolute value equal to it as
        /// being at the limit.
        /// </summary>
        [SerializeField]
        private int limit;

        [SerializeField]
        private int normalBoundary;

        [Space(10)]
        [SerializeField]
        private int clashPenalty;

        [SerializeField]
        private int fatigueIncrement;

        [SerializeField]
        private int damageSuffered;

        [SerializeField]
        private int determinationLoss;

        public int Limit => this.limit;

        public int NormalBoundary => this.normalBoundary;

        public int ClashPenalty => this.clashPenalty;

        public int FatigueIncrement => this.fatigueIncrement;

        public int DamageSuffered => this.damageSuffered;

        public int DeterminationLoss => this.determinationLoss;

        private void OnValidate()
        {
        }
    }
}
