/*
 * Outcome of a failed attack that also carries the stance the attacker loses. The bash, feint and
 * trick failure depictors and MessageWrapperTrickFailed all take it.
 */
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Actions.Outcome.Data
{
    public class AttackFailed : AttackBasicResult
    {
        private readonly AttackerStanceLoss attackerLoss;

        public AttackFailed(ActorsEssential feintActors, RollResult attackRoll, AttackerStanceLoss attackerLoss, int fatigueCost)
            : base(feintActors.Attacker, feintActors.Defender, attackRoll, fatigueCost)
        {
            this.attackerLoss = attackerLoss;
        }

        public AttackerStanceLoss AttackerLoss
        {
            get { return attackerLoss; }
        }

        public bool HasStanceLoss
        {
            // True only for a positive loss. Zero and negative values both count as no loss, which
            // switches MessageWrapperTrickFailed to its no-loss log text.
            get { return attackerLoss.StanceLoss > 0; }
        }
    }
}
