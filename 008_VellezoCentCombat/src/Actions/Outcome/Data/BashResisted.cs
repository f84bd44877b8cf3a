/*
 * Outcome of a bash the defender resisted. Besides the attack roll, it keeps a second roll against
 * the resistance, the stance damage dealt and the stance the attacker loses.
 */
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Actions.Outcome.Data
{
    public class BashResisted : AttackBasicResult
    {
        private readonly int stanceDamage;
        private readonly AttackerStanceLoss attackerLoss;
        /// <summary>
        /// This is a second roll, kept apart from the attack roll that the base class stores as
        /// RollData.
        /// </summary>
        private readonly RollResult overcomeResRoll;

        public BashResisted(ActorsEssential bashActors, RollResult rollData, RollResult overcomeResRoll, AttackerStanceLoss attackerLoss, int stanceDamage, int fatigueCost)
            : base(bashActors.Attacker, bashActors.Defender, rollData, fatigueCost)
        {
            this.overcomeResRoll = overcomeResRoll;
            this.attackerLoss = attackerLoss;
            this.stanceDamage = stanceDamage;
        }

        public RollResult OvercomeResRoll
        {
            get { return overcomeResRoll; }
        }

        public int StanceDamage
        {
            get { return stanceDamage; }
        }

        public AttackerStanceLoss AttackerLoss
        {
            get { return attackerLoss; }
        }
    }
}
