/*
 * Plays a successful intimidation on the target only, as the passive scared reaction. The
 * attacker's signaller is never read, so the attacker shows no result reaction.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters.Depiction;

namespace Vellezo.Cent.Combat.Actions.Outcome.Depictors
{
    public class ResultDepictorIntimidateSuccessful : IResultDepictor
    {
        private readonly DepictionSignaller targetDepiction;

        public ResultDepictorIntimidateSuccessful(IntimidateSuccessful data)
        {
            this.targetDepiction = data.Target.DepictionSignaller;
        }

        public void DepictResult()
        {
            targetDepiction.IntimidatePassiveScared();
        }
    }
}
