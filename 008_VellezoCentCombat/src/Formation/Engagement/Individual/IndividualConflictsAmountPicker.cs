using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Common.Rng;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    /// <summary>
    /// Picks how many individual conflicts a successful advantage opens.
    /// </summary>
    public class IndividualConflictsAmountPicker
    {
        private readonly IIndividualConflictsAmountConfiguration settings;
        private readonly ICohesivenessConfiguration cohesivenessSettings;

        public IndividualConflictsAmountPicker(IIndividualConflictsAmountConfiguration settings,
            ICohesivenessConfiguration cohesivenessSettings)
        {
            this.settings = settings;
            this.cohesivenessSettings = cohesivenessSettings;
        }

        /// <summary>
        /// A base drawn from the interval, plus a drawn increment per advantage after the first
        /// and the increments of the defender's imbalance, minus the reduction below a high risk
        /// commitment; a defender's front in danger then multiplies it, more the lower the front.
        /// The result lies between 0 and the cap.
        /// </summary>
        public int PickAmount(IndividualConflictsBasicData basicData)
        {
            IRandom random = RandomLocator.RandomGenerator;
            Battalion attacker = basicData.Attacker;
            Battalion defender = basicData.Defender;

            int amount = random.RollInterval(settings.BaseInterval.Min, settings.BaseInterval.Max);

            for (int i = 1; i < basicData.SuccessfulAdvantages; i++)
            {
                amount += random.RollInterval(settings.ExcessAdvantageIncrement.Min, settings.ExcessAdvantageIncrement.Max);
            }

            int imbalance = Mathf.Abs(defender.BattalionStats.Imbalance.AmountOutOfBounds());
            if (imbalance > 0)
            {
                amount += Mathf.Max(settings.ImbalanceBaseIncrementMin, imbalance / settings.ImbalanceAmountPerIncrement);
            }

            if (attacker.CommitmentStatus.Commitment.Level < settings.CommitmentLevelHighRisk)
            {
                amount -= settings.Reduction;
            }

            Cohesiveness defenderCohesiveness = defender.BattalionStats.Cohesiveness;
            if (defenderCohesiveness.IsFrontDanger)
            {
                // E.g. danger at 10 and front 5 with multipliers 2 and 4 gives 3.
                int multiplier = settings.DangerFrontMultiplierMin
                    + (settings.DangerFrontMultiplierMax - settings.DangerFrontMultiplierMin)
                    * (cohesivenessSettings.FrontDanger - defenderCohesiveness.Front) / cohesivenessSettings.FrontDanger;
                amount *= multiplier;
            }

            return Mathf.Clamp(amount, 0, settings.Cap);
        }
    }
}
