/*
 * Scores one candidate commitment for a battalion by adding up condition-based weights and scaled
 * differences between the battalion and its opponent. Every tuning number comes from the conduct
 * asset. CalculateWeight reads the round, determination, front, fatigue, imbalance, high ground
 * and current commitments of both sides. It calls one private helper per factor, each returning
 * its contribution or zero. The candidate commitment and the shift calculator are fixed at
 * construction, so one weigher can be reused across rounds. The result pairs the candidate with
 * its total, ready for weighted selection among the weighers built by AICommitmentFactory.
 */
using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Combat.Formation.AI.Conducts;
using Vellezo.Cent.Common.Rng;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.AI
{
    public class CommitmentWeigher
    {
        /// <summary>
        /// The candidate commitment being scored; it is returned inside the weighted element and
        /// compared against the battalion's current commitment.
        /// </summary>
        private ICommitment commitment;
        /// <summary>
        /// Supplies every flat weight and multiplier; integer members are added once when their
        /// condition holds, float members scale a per-point quantity.
        /// </summary>
        private ICommitmentConduct conduct;
        /// <summary>
        /// Shared with the other weighers from the same factory; only consulted when a shift spans
        /// more than one level.
        /// </summary>
        private CommitmentShiftDamageCalculator shiftDamageCalculator;

        /// <summary>
        /// Set the commitment that this will calculate the weight for, and data of the related conduct
        /// </summary>
        /// <param name="commitment">The Commitment that this will calculate the weight for</param>
        /// <param name="conduct">Conduct that defines factors and multipliers that calculate the weight</param>
        /// <param name="shiftDamageCalculator">Calculates values related to Commitment Shift</param>
        public CommitmentWeigher(ICommitment commitment, ICommitmentConduct conduct, CommitmentShiftDamageCalculator shiftDamageCalculator)
        {
            this.commitment = commitment;
            this.conduct = conduct;
            this.shiftDamageCalculator = shiftDamageCalculator;
        }

        /// <summary>
        /// A weighted element containing the commitment and its defined weight
        /// </summary>
        ///<param name="avgFirstLineFatigue">The average fatigue of characters on the first line. Needed because that is the fatigue the leader
        ///has to consider for his sight, if he really wants his first line to face risks</param>
        /// <param name="performer">The Battalion for which we are checking commitment weights</param>
        /// <param name="opponent">The opponent of the Battalion for which we are checking commitment weights</param>
        /// <param name="supportData">Data related to the story of this engagement</param>
        public WeightedElement<ICommitment> CalculateWeight(int avgFirstLineFatigue, Battalion performer, Battalion opponent, EngagementSupportData supportData)
        {
            float weight = Round(supportData.Round); // some commitments are penalized at the first round, so that the AI tries to distribute, not overcommit at round 1
            weight += NoDeterminationWeight(performer, conduct.NoDeterminationWeight);
            weight += NoDeterminationWeight(opponent, conduct.NoDeterminationOpponentWeight);
            weight += DeterminationDifference(performer.BattalionStats.Determination, opponent.BattalionStats.Determination);
            weight += Front(performer.BattalionStats.Cohesiveness);
            weight += FrontDifference(performer.BattalionStats.Cohesiveness, opponent.BattalionStats.Cohesiveness);
            weight += OpponentCommitment(opponent.CommitmentStatus.Commitment.Level);
            weight += OpponentMomentum(supportData.OpponentMomentum);
			
            // Fatigue levels are read once here because both the absolute-fatigue term and the
            // difference term use the performer's value.
            int fatigueLevelPerformer = performer.Unit.Fatigue.FatigueLevel();
            int fatigueLevelOpponent = opponent.Unit.Fatigue.FatigueLevel();
            // The larger of the performer's own level and the first-line average is used, so a
            // rested battalion with a tired front still pays for it. Example: own level 1, average
            // 3, multiplier -2 gives -6.
            weight += FatigueLevel(Mathf.Max(fatigueLevelPerformer, avgFirstLineFatigue));
            // Unlike the line above, the difference uses the performer's own level only, not the
            // first-line average.
            weight += FatigueDifference(fatigueLevelPerformer, fatigueLevelOpponent);

            // The three imbalance terms are independent and all added: the raw imbalance, how far
            // the performer is out of bounds, and how far the opponent is.
            weight += Imbalance(performer.BattalionStats.Imbalance);
            weight += ImbalanceOutOfBoundsOwn(performer.BattalionStats.Imbalance);
            weight += ImbalanceOutOfBoundsOpponent(opponent.BattalionStats.Imbalance);
            weight += VsHighGround(opponent.Side.HighGround);
            weight += DistanceFromCurrentCommitment(performer.CommitmentStatus.Commitment);
            return new WeightedElement<ICommitment>(commitment, weight);
        }

        /// <summary>
        /// Any round not above 1, including 0 or a negative value, counts as the first round.
        /// </summary>
        private int Round(int round)
        {
            if (round > 1)
            {
                return conduct.OtherRoundWeight;
            }
            return conduct.FirstRoundWeight;
        }

        /// <summary>
        /// Contributes only when determination is exactly zero; any other value, even a negative
        /// one, adds nothing.
        /// </summary>
        private int NoDeterminationWeight(Battalion battalion, int noDeterminationWeight)
        {
            if (battalion.BattalionStats.Determination.CurrentDetermination != 0)
            {
                return 0;
            }
            return noDeterminationWeight;
        }

        /// <summary>
        /// Positive when the performer has more determination. Example: 5 against 2 with multiplier
        /// 1.5 adds 4.5; reversed it subtracts 4.5.
        /// </summary>
        private float DeterminationDifference(Determination performer, Determination opponent)
        {
            return (performer.CurrentDetermination - opponent.CurrentDetermination) * conduct.DeterminationDifferenceMultiplier;
        }

        /// <summary>
        /// Danger is tested before Low, so a front flagged as both only receives the danger weight,
        /// never the sum.
        /// </summary>
        private int Front(Cohesiveness cohesiveness)
        {
            if (cohesiveness.IsFrontDanger)
            {
                return conduct.FrontDangerWeight;
            }
            if (cohesiveness.IsFrontLow)
            {
                return conduct.FrontLowWeight;
            }
            return 0;
        }

        /// <summary>
        /// Same shape as the determination difference, using the Front value of each side's
        /// cohesiveness.
        /// </summary>
        private float FrontDifference(Cohesiveness performer, Cohesiveness opponent)
        {
            return (performer.Front - opponent.Front) * conduct.FrontDifferenceMultiplier;
        }

        /// <summary>
        /// Only opponent levels 1 and 2 have tuned weights; every other level adds nothing.
        /// </summary>
        private int OpponentCommitment(int opponentCommitmentLevel)
        {
            switch (opponentCommitmentLevel)
            {
                case 1: return conduct.OpponentCommitment1Weight;
                case 2: return conduct.OpponentCommitment2Weight;
                default: return 0;
            }
        }

        /// <summary>
        /// Any nonzero momentum count, positive or negative, adds nothing.
        /// </summary>
        private int OpponentMomentum(int momentum)
        {
            if (momentum == 0)
            {
                return conduct.OpponentNoMomentumWeight;
            }
            return 0;
        }

        private float FatigueDifference(int fatigueLevelPerformer, int fatigueLevelOpponent)
        {
            return (fatigueLevelPerformer - fatigueLevelOpponent) * conduct.FatigueDifferenceMultiplier;
        }

        private float FatigueLevel(int fatigueLevel)
        {
            return fatigueLevel * conduct.FatigueLevelMultiplier;
        }

        /// <summary>
        /// The sign of the imbalance picks the multiplier, and the magnitude is always positive, so
        /// the multiplier alone sets the direction. Example: -3 with negative multiplier 0.5 adds
        /// 1.5, while +3 with positive multiplier 0.5 also adds 1.5.
        /// </summary>
        private float Imbalance(Imbalance imbalance)
        {
            int currentImbalance = imbalance.CurrentImbalance;
            if (currentImbalance == 0)
            {
                return 0;
            }
            if (currentImbalance > 0)
            {
                return currentImbalance * conduct.ImbalancePositiveMultiplier;
            }
            return Mathf.Abs(currentImbalance) * conduct.ImbalanceNegativeMultiplier;
        }

        private float ImbalanceOutOfBoundsOwn(Imbalance imbalanceOwn)
        {
            return ImbalanceOutOfBounds(imbalanceOwn, conduct.ImbalanceOutPositiveMultiplier, conduct.ImbalanceOutNegativeMultiplier);
        }

        private float ImbalanceOutOfBoundsOpponent(Imbalance imbalanceOpponent)
        {
            return ImbalanceOutOfBounds(imbalanceOpponent, conduct.OpponentImbalanceOutPositiveMultiplier, conduct.OpponentImbalanceOutNegativeMultiplier);
        }

        /// <summary>
        /// Shared by the own and opponent variants, which differ only in the multiplier pair passed
        /// in. Sign handling matches Imbalance: the sign of the out-of-bounds amount picks the
        /// multiplier and its absolute value scales it.
        /// </summary>
        private float ImbalanceOutOfBounds(Imbalance imbalance, float outPositiveMultiplier, float outNegativeMultiplier)
        {
            int imbalanceOutOfBounds = imbalance.AmountOutOfBounds();
            if (imbalanceOutOfBounds == 0)
            {
                return 0f;
            }
            if (imbalanceOutOfBounds > 0)
            {
                return imbalanceOutOfBounds * outPositiveMultiplier;
            }
            return Mathf.Abs(imbalanceOutOfBounds) * outNegativeMultiplier;
        }

        /// <summary>
        /// The early zero return gives the same result as the product would; the weight grows
        /// linearly with the opponent's high ground.
        /// </summary>
        private float VsHighGround(int opponentHighGround)
        {
            if (opponentHighGround == 0)
            {
                return 0f;
            }
            return conduct.VsHighGroundMultiplier * opponentHighGround;
        }

        /// <summary>
        /// Shifts of zero or one level are free. Larger ones are scaled by distance, using the
        /// disruptive multiplier when the calculator judges the move from the current commitment to
        /// the candidate disruptive.
        /// </summary>
        private float DistanceFromCurrentCommitment(ICommitment currentCommitment)
        {
            // Example: current level 1, candidate level 4 gives distance 3, so 3 times whichever
            // multiplier applies below.
            int distanceFromCurrentCommitment = Mathf.Abs(commitment.Level - currentCommitment.Level);
            if (distanceFromCurrentCommitment <= 1)
            {
                return 0f;
            }
            // Argument order is from the current commitment to the candidate; swapping it would
            // evaluate the reverse shift.
            if (shiftDamageCalculator.IsDisruptive(currentCommitment, commitment))
            {
                return distanceFromCurrentCommitment * conduct.DisruptiveDistanceFromCurrentMultiplier;
            }
            return distanceFromCurrentCommitment * conduct.DistanceFromCurrentMultiplier;
        }
    }
}
