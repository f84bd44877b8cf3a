/*
 * Plays a failed attack preparation as the performer's failure reaction. It takes a
 * PrepareAttackResult, the same type the success depictor takes, so the caller decides which
 * depictor fits.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters.Depiction;

namespace Vellezo.Cent.Combat.Actions.Outcome.Depictors
{
    public class ResultDepictorPrepareAttackFailed : IResultDepictor
    {
        private readonly DepictionSignaller performerDepiction;

        public ResultDepictorPrepareAttackFailed(PrepareAttackResult data)
        {
            performerDepiction = data.Performer.DepictionSignaller;
        }

        public void DepictResult()
        {
            performerDepiction.PrepareAttackFailure();
        }
    }
}
