/*
 * Pairs the stance an attacker loses with the divisor it comes with. AttackFailed and BashResisted
 * each hold one, and AttackFailed treats only a StanceLoss above 0 as an actual loss.
 */
using Vellezo.Cent.Combat.StanceLoss;

namespace Vellezo.Cent.Combat.Actions.Outcome.Data
{
    public class AttackerStanceLoss
    {
        private readonly AttackerLossDivisor divisor;
        private readonly int stanceLoss;

        public AttackerStanceLoss(AttackerLossDivisor divisor, int stanceLoss)
        {
            this.divisor = divisor;
            this.stanceLoss = stanceLoss;
        }

        public AttackerLossDivisor Divisor
        {
            get { return divisor; }
        }

        public int StanceLoss
        {
            get { return stanceLoss; }
        }
    }
}
