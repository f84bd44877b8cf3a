/*
 * Plays a successful bash only on the target, as the passive smashed reaction. The attacker's
 * signaller is never read, so the attacker shows no result reaction.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters.Depiction;

namespace Vellezo.Cent.Combat.Actions.Outcome.Depictors
{
    public class ResultDepictorBashSuccessful : IResultDepictor
    {
        private readonly DepictionSignaller targetDepiction;

        public ResultDepictorBashSuccessful(BashSuccessful data)
        {
            this.targetDepiction = data.Target.DepictionSignaller;
        }

        public void DepictResult()
        {
            targetDepiction.BashPassiveSmashed();
        }
    }
}
