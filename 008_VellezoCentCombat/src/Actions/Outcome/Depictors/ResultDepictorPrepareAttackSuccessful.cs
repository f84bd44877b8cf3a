/*
 * Plays a successful attack preparation as the performer's success reaction. The
 * PrepareAttackResult is read only for its Performer, so success versus failure is decided by
 * which depictor the caller builds.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters.Depiction;

namespace Vellezo.Cent.Combat.Actions.Outcome.Depictors
{
    public class ResultDepictorPrepareAttackSuccessful : IResultDepictor
    {
        private readonly DepictionSignaller performerDepiction;

        public ResultDepictorPrepareAttackSuccessful(PrepareAttackResult data)
        {
            this.performerDepiction = data.Performer.DepictionSignaller;
        }

        public void DepictResult()
        {
            performerDepiction.PrepareAttackSuccess();
        }
    }
}
