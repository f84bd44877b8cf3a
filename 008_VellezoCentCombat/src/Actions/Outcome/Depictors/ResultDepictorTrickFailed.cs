/*
 * Works from AttackFailed data, the same type the bash and feint failure depictors take. The
 * signallers for Attacker and Target are read once, at construction.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters.Depiction;

namespace Vellezo.Cent.Combat.Actions.Outcome.Depictors
{
    /// <summary>
    /// Shows the attacker's trick-failure reaction, together with the target's passive defended
    /// reaction.
    /// </summary>
    public class ResultDepictorTrickFailed : IResultDepictor
    {
        private readonly DepictionSignaller performerDepiction;
        private readonly DepictionSignaller targetDepiction;

        public ResultDepictorTrickFailed(AttackFailed data)
        {
            this.performerDepiction = data.Attacker.DepictionSignaller;
            this.targetDepiction = data.Target.DepictionSignaller;
        }

        public void DepictResult()
        {
            performerDepiction.TrickFailure();
            // The target plays the same passive call that ResultDepictorFeintFailed uses.
            targetDepiction.FeintPassiveDefended();
        }
    }
}
