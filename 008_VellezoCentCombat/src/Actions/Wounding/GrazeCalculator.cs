/*
 * Builds a GrazeResult from the attack roll's modifier, the defender's current Stance and both
 * fighters' Attitudes, using the shared graze settings.
 */
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Combat.Attitudes;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Actions.Wounding
{
    public class GrazeCalculator
    {
        private IGrazeConfiguration settings;

        public GrazeCalculator(IGrazeConfiguration settings)
        {
            this.settings = settings;
        }

        public GrazeResult CalculateGraze(RollResult attackRoll, Stance defenderStance, IAttitude attackerAttitude, IAttitude defenderAttitude)
        {
            // The attacker's active alteration and the defender's passive alteration are summed;
            // for example, +2 and -5 give -3.
            int reqAlteration = attackerAttitude.GrazedReqAlterationActive + defenderAttitude.GrazedReqAlterationPassive;
            return new GrazeResult(attackRoll.Modifier, defenderStance.CurrentStance, reqAlteration, settings);
        }
    }
}
