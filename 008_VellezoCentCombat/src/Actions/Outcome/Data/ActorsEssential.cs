/*
 * Bundles the attacking and defending fighters of one action, so result constructors such as
 * AttackFailed and the bash results can take both as one argument, with Defender becoming their
 * Target.
 */
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.Actions.Outcome.Data
{
    public class ActorsEssential
    {
        protected readonly IFighter attacker;
        protected readonly IFighter defender;

        public ActorsEssential(IFighter attacker, IFighter defender)
        {
            this.attacker = attacker;
            this.defender = defender;
        }

        public IFighter Attacker
        {
            get { return attacker; }
        }

        public IFighter Defender
        {
            get { return defender; }
        }
    }
}
