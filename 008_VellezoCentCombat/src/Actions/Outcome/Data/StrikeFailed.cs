/*
 * Result data for a failed strike. It holds the targeted body part and the attacker's own stance
 * loss on top of the base attack result.
 */
using Vellezo.Cent.Characters.Anatomy;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Actions.Outcome.Data
{
    public class StrikeFailed : AttackBasicResult
    {
        private readonly IBodyPart bpTarget;
        private readonly AttackerStanceLoss attackerLoss;

        public StrikeFailed(StrikeActorsEssential actors,
            RollResult rollData, AttackerStanceLoss attackerLoss,
            int fatigueCost) : base(actors.Attacker, actors.Defender, rollData, fatigueCost)
        {
            // The body part is copied out of the actors object, so the result does not keep a
            // reference to that object.
            this.bpTarget = actors.BpTarget;
            this.attackerLoss = attackerLoss;
        }

        public IBodyPart BpTarget => this.bpTarget;

        public AttackerStanceLoss AttackerLoss => this.attackerLoss;

    }
}
