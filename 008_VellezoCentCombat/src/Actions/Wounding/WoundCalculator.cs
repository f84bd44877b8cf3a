/*
 * Decides whether a successful attack roll wounds: its success margin must exceed the defender's
 * current Stance integer-divided by a configured divisor.
 */
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Actions.Wounding
{
    public class WoundCalculator
    {
        private IWoundConfiguration settings;

        public WoundCalculator(IWoundConfiguration settings)
        {
            this.settings = settings;
        }

        public int MarginToWound(Stance defenderStance)
        {
            return defenderStance.CurrentStance / settings.DefenderStanceDivisor;
        }

        public bool IsWound(RollResult attackRoll, Stance defenderStance)
        {
            if (!attackRoll.IsSuccessful) return false;

            // Strictly greater: with Stance 45 and divisor 10 the needed margin is 4, so a margin
            // of 5 wounds and 4 does not.
            return  attackRoll.SuccessMargin > MarginToWound(defenderStance);
        }
    }
}
