/*
 * Outcome of a bash that got through. The attack roll goes to the base class as RollData, while
 * the roll against the target's resistance and the stance damage dealt are kept here. Unlike
 * BashResisted, it carries no attacker loss.
 */
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Actions.Outcome.Data
{
    public class BashSuccessful : AttackBasicResult
    {
        private readonly int stanceDamage;
        private readonly RollResult overcomeResRoll;

        public BashSuccessful(ActorsEssential bashActors, RollResult attackRoll, RollResult overcomeResRoll, int stanceDamage, int fatigueCost)
            : base(bashActors.Attacker, bashActors.Defender, attackRoll, fatigueCost)
        {
            this.stanceDamage = stanceDamage;
            this.overcomeResRoll = overcomeResRoll;
        }

        public int StanceDamage
        {
            get { return stanceDamage; }
        }

        public RollResult OvercomeResRoll
        {
            get { return overcomeResRoll; }
        }
    }
}
