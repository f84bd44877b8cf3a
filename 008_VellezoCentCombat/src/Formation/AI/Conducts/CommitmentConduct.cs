/*
 * Holds the designer-tuned weights and multipliers that CommitmentWeigher reads when scoring one
 * commitment. Each asset is paired with a single commitment in AICommitmentFactory, so every
 * commitment can react differently to the same battle state. Integer fields are flat weights added
 * once when their condition holds in the weigher. Float fields multiply a per-point quantity such
 * as a difference or an out-of-bounds amount. The properties only expose the serialized values
 * through ICommitmentConduct.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.AI.Conducts
{
    /// <summary>
    /// Lets designers create these assets from the Assets Create menu at the given path, one per
    /// commitment profile.
    /// </summary>
    [CreateAssetMenu(fileName = "Commitment Conduct", menuName = "Cent/Combat/Formation/AI/Commitment Conduct")]
    public class CommitmentConduct : ScriptableObject, ICommitmentConduct
    {
        /// <summary>
        /// Added when the engagement round is 1 or lower; the weigher uses otherRoundWeight for
        /// every later round, never both.
        /// </summary>
        [Space(10f)]
        [SerializeField]
        private int firstRoundWeight;

        [SerializeField]
        [Tooltip("Weight for any round that is not the first")]
        private int otherRoundWeight;

        /// <summary>
        /// Exactly one of these two is added per side whose current determination is zero; both can
        /// apply in the same evaluation when both sides are at zero.
        /// </summary>
        [SerializeField]
        [Tooltip("Weight applied if the AI has Determination 0")]
        private int noDeterminationWeight;

        [SerializeField]
        [Tooltip("Weight applied if the opponent has Determination 0")]
        private int noDeterminationOpponentWeight;

        /// <summary>
        /// When a front is both low and at danger level, only frontDangerWeight is applied, because
        /// the weigher checks danger first.
        /// </summary>
        [SerializeField]
        [Tooltip("Weight applied when Front of the AI is Low")]
        private int frontLowWeight;

        [SerializeField]
        [Tooltip("Weight applied when Front of the AI is at Danger level")]
        private int frontDangerWeight;

        /// <summary>
        /// Opponent levels other than 1 and 2 have no weight of their own.
        /// </summary>
        [SerializeField]
        [Tooltip("Weight applied when the Commitment level of the opponent is 1")]
        private int opponentCommitment1Weight;

        [SerializeField]
        [Tooltip("Weight applied when the Commitment level of the opponent is 2")]
        private int opponentCommitment2Weight;

        [SerializeField]
        [Tooltip("Weight applied when the opponent has Momentum 0 and so is particularly vulnerable")]
        private int opponentNoMomentumWeight;

        /// <summary>
        /// Applied to performer level minus opponent level, so a negative value makes the AI favor
        /// this commitment when it is the less tired side.
        /// </summary>
        [SerializeField]
        [Tooltip("Multiplies the difference between the Fatigue level of the AI and the Fatigue level of the opponent")]
        private float fatigueDifferenceMultiplier;

        /// <summary>
        /// Applied to the larger of the AI's own fatigue level and the average fatigue of its first
        /// line.
        /// </summary>
        [SerializeField]
        [Tooltip("Multiplies the Fatigue level of the AI")]
        private float fatigueLevelMultiplier;

        [SerializeField]
        [Tooltip("Multiplies the difference between the Determination of the AI and the Determination of the opponent")]
        private float determinationDifferenceMultiplier;

        /// <summary>
        /// Both imbalance multipliers are applied to a positive magnitude, so the sign of each
        /// multiplier decides whether that side of imbalance attracts or repels this commitment.
        /// </summary>
        [SerializeField]
        [Tooltip("Weight applied for each point of positive Imbalance")]
        private float imbalancePositiveMultiplier;

        [SerializeField]
        [Tooltip("Weight applied for each *absolute* point of negative Imbalance")]
        private float imbalanceNegativeMultiplier;

        /// <summary>
        /// The own and opponent out-of-bounds pairs feed the same helper; which one of a pair
        /// applies depends on the sign of the out-of-bounds amount.
        /// </summary>
        [SerializeField]
        [Tooltip("Weight applied for each point of Imbalance that is out of bounds, when Imbalance is positive")]
        private float imbalanceOutPositiveMultiplier;

        [SerializeField]
        [Tooltip("Weight applied for each point of Imbalance that is out of bounds, when Imbalance is negative")]
        private float imbalanceOutNegativeMultiplier;

        [SerializeField]
        [Tooltip("Weight applied for each point of *opponent's* Imbalance that is out of bounds, when Imbalance is negative")]
        private float opponentImbalanceOutPositiveMultiplier;

        [SerializeField]
        [Tooltip("Weight applied for each point of *opponent's* Imbalance that is out of bounds, when Imbalance is negative")]
        private float opponentImbalanceOutNegativeMultiplier;

        [SerializeField]
        [Tooltip("Multiplies the difference between Front of the AI and Front of the opponent")]
        private float frontDifferenceMultiplier;

        /// <summary>
        /// Scales linearly with the opponent's high-ground value; zero high ground adds nothing.
        /// </summary>
        [SerializeField]
        [Tooltip("Weight applied for each point of High Ground held by the opponent")]
        private float vsHighGroundMultiplier;

        /// <summary>
        /// A shift of exactly one level adds nothing, whatever these two multipliers hold; exactly
        /// one of them applies to larger shifts.
        /// </summary>
        [SerializeField]
        [Tooltip("Weight applied for each level of distance from the current Commitment of the AI, but only if the distance is > 1")]
        private float distanceFromCurrentMultiplier;

        [SerializeField]
        [Tooltip("Weight applied for each level of distance from the current Commitment of the AI, but only if the distance is > 1 and if the shift is considered highly Disruptive")]
        private float disruptiveDistanceFromCurrentMultiplier;

        /// <summary>
        /// Read-only accessors; values change only through the serialized asset.
        /// </summary>
        public int FirstRoundWeight
        {
            get
            {
                return firstRoundWeight;
            }
        }

        public int OtherRoundWeight
        {
            get
            {
                return otherRoundWeight;
            }
        }

        public int NoDeterminationWeight
        {
            get
            {
                return noDeterminationWeight;
            }
        }

        public int NoDeterminationOpponentWeight
        {
            get
            {
                return noDeterminationOpponentWeight;
            }
        }

        public int FrontLowWeight
        {
            get
            {
                return frontLowWeight;
            }
        }

        public int FrontDangerWeight
        {
            get
            {
                return frontDangerWeight;
            }
        }

        public int OpponentCommitment1Weight
        {
            get
            {
                return opponentCommitment1Weight;
            }
        }

        public int OpponentCommitment2Weight
        {
            get
            {
                return opponentCommitment2Weight;
            }
        }

        public int OpponentNoMomentumWeight
        {
            get
            {
                return opponentNoMomentumWeight;
            }
        }

        public float FatigueDifferenceMultiplier
        {
            get
            {
                return fatigueDifferenceMultiplier;
            }
        }

        public float FatigueLevelMultiplier
        {
            get
            {
                return fatigueLevelMultiplier;
            }
        }

        public float DeterminationDifferenceMultiplier
        {
            get
            {
                return determinationDifferenceMultiplier;
            }
        }

        public float ImbalancePositiveMultiplier
        {
            get
            {
                return imbalancePositiveMultiplier;
            }
        }

        public float ImbalanceNegativeMultiplier
        {
            get
            {
                return imbalanceNegativeMultiplier;
            }
        }

        public float ImbalanceOutPositiveMultiplier
        {
            get
            {
                return imbalanceOutPositiveMultiplier;
            }
        }

        public float ImbalanceOutNegativeMultiplier
        {
            get
            {
                return imbalanceOutNegativeMultiplier;
            }
        }

        public float OpponentImbalanceOutPositiveMultiplier
        {
            get
            {
                return opponentImbalanceOutPositiveMultiplier;
            }
        }

        public float OpponentImbalanceOutNegativeMultiplier
        {
            get
            {
                return opponentImbalanceOutNegativeMultiplier;
            }
        }

        public float FrontDifferenceMultiplier
        {
            get
            {
                return frontDifferenceMultiplier;
            }
        }

        public float VsHighGroundMultiplier
        {
            get
            {
                return vsHighGroundMultiplier;
            }
        }

        public float DistanceFromCurrentMultiplier
        {
            get
            {
                return distanceFromCurrentMultiplier;
            }
        }

        public float DisruptiveDistanceFromCurrentMultiplier
        {
            get
            {
                return disruptiveDistanceFromCurrentMultiplier;
            }
        }
    }
}
