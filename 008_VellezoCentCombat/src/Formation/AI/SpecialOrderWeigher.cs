using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using Vellezo.Cent.Combat.Formation.Engagement.Special;
using Vellezo.Cent.Combat.Formation.AI.Conducts;
using System.Linq;

namespace Vellezo.Cent.Combat.Formation.AI
{
    /// <summary>
    /// Weighs one special order from its conduct, plus a relevant-factor strategy picked per order
    /// by the factory.
    /// </summary>
    public class SpecialOrderWeigher
    {
        private ISpecialOrderConfiguration basicSettings;
        private ISpecialOrderConduct conduct;
        private IRelevantFactor relevantFactor;

        /// <summary>
        /// Set the Special Order settings and Conduct to be used for everything concerning this order
        /// </summary>
        /// <param name="basicSettings">Special Order basic settings</param>
        /// <param name="conduct">Conduct that defines this special order</param>
        /// <param name="relevantFactor">Logic chosen by the special order to say what is relevant on engagement data</param>
        public SpecialOrderWeigher(ISpecialOrderConfiguration basicSettings, ISpecialOrderConduct conduct, IRelevantFactor relevantFactor)
        {
            this.basicSettings = basicSettings;
            this.conduct = conduct;
            this.relevantFactor = relevantFactor;
        }

        /// <summary>
        /// Says if this order is available on those two Battalions
        /// </summary>
        /// <param name="performer">Battalion for which this order would be performed</param>
        /// <param name="opponent">Opposing Battalion</param>
        public bool IsAvailable(Battalion performer, Battalion opponent)
        {
            // The order is unavailable if the performer's current commitment is in the forbidden
            // list, or the opponent's is in the forbidden-opponent list.
            return !basicSettings.ForbiddenCommitments.Contains<ICommitment>(performer.CommitmentStatus.Commitment) &&
                !basicSettings.ForbiddenOpponentCommitments.Contains<ICommitment>(opponent.CommitmentStatus.Commitment);
        }

        /// <summary>
        /// Calculates the weight for this order
        /// </summary>
        /// <param name="performer">Battalion for which this order would be performed</param>
        /// <param name="opponent">Opposing Battalion</param>
        /// <param name="supportData">Data related to the story of this engagement</param>
        public float CalculateWeight(Battalion performer, Battalion opponent, EngagementSupportData supportData)
        {
            // Starts from the fixed weight and adds each term; no term is clamped.
            float weight = conduct.FixedWeight;
            weight += relevantFactor.RelevantFactorValue(performer, opponent) * conduct.RelevantFactorMultiplier;

            // Opponent momentum counts twice: once linearly, and once through a per-value lookup
            // in the conduct.
            weight += supportData.OpponentMomentum * conduct.OpponentMomentumMultiplier;
            weight += conduct.GetSpecificOpponentMomentumWeight(supportData.OpponentMomentum);
            weight += conduct.GetSpecificOpponentCommitmentWeight(opponent.CommitmentStatus.Commitment.Level);

            weight += conduct.GetOwnCommitmentWeight(performer.CommitmentStatus.Commitment.Level);

            int performerFatigueLevel = performer.Unit.Fatigue.FatigueLevel();
            int opponentFatigueLevel = opponent.Unit.Fatigue.FatigueLevel();
            weight += performerFatigueLevel * conduct.FatigueLevelMultiplier;
            weight += opponentFatigueLevel * conduct.OpponentFatigueLevelMultiplier;

            // The flat weight applies only when the performer's determination is exactly zero.
            weight += performer.BattalionStats.Determination.CurrentDetermination == 0 ? conduct.NoDeterminationWeight : 0;

            weight += performer.Side.DepthAdjustment * conduct.FormationDepthMultiplier;
            if (performer.Side.IsLoose)
            {
                weight += conduct.FormationLooseWeight;
            }
            return weight;
        }
    }
}
