/*
 * Inspector-set numbers that drive Cohesiveness and CohesionWarning, read through
 * ICohesivenessConfiguration.
 */
using UnityEngine;
namespace Vellezo.Cent.Combat.Formation.Battalions.Stats
{
    /// <summary>
    /// Holds the parameters necessary to the initialization
    ///  and behaviour of <see cref="Cohesiveness"/>.
    /// </summary>
    public class CohesivenessConfiguration : ScriptableObject, ICohesivenessConfiguration
    {
        #region Fields


        #region Inspector
        /// <summary>
        /// Cohesiveness reports IsFrontLow while Front is below frontBase and IsFrontDanger while
        /// it is below frontDanger; FrontExceedingBase and FrontUpToBase split Front at frontBase.
        /// </summary>
        [SerializeField]
        private int frontBase = default;
        [SerializeField]
        [Tooltip("Below this value, there are significant penalties")]
        private int frontDanger = default;

        /// <summary>
        /// Max cohesion is cohesionBase plus discipline times cohesionDisciplineMultiplier: base
        /// 20, discipline 3 and multiplier 5 give 35.
        /// </summary>
        [Space]
        [SerializeField]
        private int cohesionBase = default;
        [SerializeField]
        private int cohesionDisciplineMultiplier = default;
        /// <summary>
        /// Applied only to Loose formations, and the result is floored: 35 at 0.8 becomes 28.
        /// </summary>
        [SerializeField]
        [Range(0f, 1f)]
        [Tooltip("When a formation is Loose, Max Cohesion is multiplier by this cohefficient")]
        private float looseMaxCohesionMultiplier = default;

        [Space]
        [SerializeField]
        private int damageIncrementBelowBase = default;
        [SerializeField]
        private int damageIncrementBelowDanger = default;

        [Space]
        [SerializeField]
        private int clashPenaltyBelowBase = default;
        [SerializeField]
        private int clashPenaltyBelowDanger = default;

        /// <summary>
        /// MaxFront is cohesion times this ratio, floored, or 0 when flanked: 28 cohesion at 0.5
        /// gives 14. CohesionWarning divides frontBase and frontDanger by it to find the matching
        /// cohesion thresholds, so frontBase 10 at 0.5 gives 20.
        /// </summary>
        [Space]
        [SerializeField]
        [Range(0f, 1f)]
        private float frontCohesionMaxRatio = default;
        #endregion Inspector
        #endregion Fields

        #region Properties
        public int FrontBase { get => frontBase; }
        public int FrontDanger { get => frontDanger; }
        public int CohesionBase { get => cohesionBase; }
        public int CohesionDisciplineMultiplier { get => cohesionDisciplineMultiplier; }
        public float FrontCohesionMaxRatio { get => frontCohesionMaxRatio; }

        public int DamageIncrementBelowBase => damageIncrementBelowBase;

        public int DamageIncrementBelowDanger => damageIncrementBelowDanger;

        public int ClashPenaltyBelowBase => clashPenaltyBelowBase;

        public int ClashPenaltyBelowDanger => clashPenaltyBelowDanger;

        public float LooseMaxCohesionMultiplier => looseMaxCohesionMultiplier;
        #endregion

        #region Methods

        #region Unity Methods

        private void OnValidate()
        {
        }

        #endregion Unity Methods

        #endregion Methods
    }
}
