/*
 * Plays a failed feint as the attacker's feint-failure reaction plus the target's passive defended
 * reaction. The signallers are read from the AttackFailed data when the depictor is constructed.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters.Depiction;

namespace Vellezo.Cent.Combat.Actions.Outcome.Depictors
{
    public class ResultDepictorFeintFailed : IResultDepictor
    {
        private readonly DepictionSignaller performerDepiction;
        private readonly DepictionSignaller targetDepiction;

        public ResultDepictorFeintFailed(AttackFailed data)
        {
            this.performerDepiction = data.Attacker.DepictionSignaller;
            this.targetDepiction = data.Target.DepictionSignaller;
        }

        public void DepictResult()
        {
            performerDepiction.FeintFailure();
            targetDepiction.FeintPassiveDefended();
        }
    }
}
