/*
 * Extends ActorsEssential with the targeted body part, which the strike results copy.
 */
using Vellezo.Cent.Characters.Anatomy;
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.Actions.Outcome.Data
{
    public class StrikeActorsEssential : ActorsEssential
    {
        private readonly IBodyPart bpTarget;

        public StrikeActorsEssential(IFighter attacker, IFighter defender, IBodyPart bpTarget) : base(attacker, defender)
        {
            this.bpTarget = bpTarget;
        }

        public IBodyPart BpTarget => this.bpTarget;
    }
}
