/*
 * Unity asset holding the inspector-edited constants for speed factor calculations, exposed
 * read-only through ISpeedFactorConfiguration.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Fighters.Speed
{
    /// <summary>
    /// Represents the constants used to calculate Speed related changes.
    /// </summary>
    public class SpeedFactorConfiguration : ScriptableObject, ISpeedFactorConfiguration
    {
        #region Inspector Config

        [SerializeField]
        [Tooltip("Normal number of actions a fighter can perform each round")]
        private int normalActionsPerRound;

        /// <summary>
        /// One configured value serves as both the gain and loss threshold, exposed below as
        /// LimitActionGain and LimitActionLose.
        /// </summary>
        [Space(10)]
        [SerializeField]
        [Tooltip("Upper and lower limit, above and below which a further action is gained or lost")]
        private int limit;

        [Space(10)]
        [SerializeField]
        private int quicknessHighestFactor;
        [SerializeField]
        private int quicknessLowestFactor;

        [Space(10)]
        [SerializeField]
        [Tooltip("Lacking Stance multiplied by this factor gives a modifier applied to the Speed Factor each turn")]
        private int stanceLackFactor;

        [Space(5)]
        [SerializeField]
        [Tooltip("Each level of Fatigue applies this malus to the speed factor each round.")]
        private int fatigueMalusPerLevel;

        [Space(5)]
        [SerializeField]
        [Tooltip("The normal Morale bonus/malus are multiplied by this value to determine the modifier applied to the Speed Factor")]
        private int moraleBonusFactor;

        #endregion

        #region Values

        /// <summary>
        /// Gets the normal number of actions a fighter can perform each round
        /// </summary>
        public int NormalActionsPerRound { get { return normalActionsPerRound; } }

        public int LimitActionGain { get { return limit; } }
        /// <summary>
        /// The loss threshold is the negated limit, so the thresholds are symmetric. Example: a
        /// limit of 30 gives a gain threshold of 30 and a loss threshold of -30.
        /// </summary>
        public int LimitActionLose { get { return -limit; } }

        /// <summary>
        /// Returned exactly as set in the inspector, with no range check between highest and
        /// lowest.
        /// </summary>
        public int QuicknessHighestFactor { get { return quicknessHighestFactor; } }
        public int QuicknessLowestFactor { get { return quicknessLowestFactor; } }


        public int StanceLackFactor { get { return stanceLackFactor; } }

        public int FatigueMalusPerLevel { get { return fatigueMalusPerLevel; } }

        public int MoraleBonusFactor { get { return moraleBonusFactor; } }

        #endregion

        #region Inspector configuration validation

        /// <summary>
        /// Empty, so values edited in the inspector are stored as entered, without adjustment.
        /// </summary>
        private void OnValidate()
        {
        }

        #endregion
    }
}
