/*
 * Pairs a roll's display title with its RollResult, so a phase can show which check was rolled and
 * what came out; both values are fixed at construction.
 */
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Actions.Outcome.Output
{
    public class ActionRollOutput
    {
        private readonly string rollTitle;
        private readonly RollResult roll;

        public ActionRollOutput(string rollTitle, RollResult roll)
        {
            this.rollTitle = rollTitle;
            this.roll = roll;
        }

        public string RollTitle
        {
            get
            {
                return rollTitle;
            }
        }

        public RollResult Roll
        {
            get
            {
                return roll;
            }
        }
    }
}
