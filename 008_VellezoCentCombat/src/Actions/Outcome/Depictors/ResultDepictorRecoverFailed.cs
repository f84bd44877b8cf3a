/*
 * Plays a failed recovery as the performer's recover-failure reaction. Only the performer is
 * involved, and its signaller is read from the RecoverFailed data at construction.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters.Depiction;

namespace Vellezo.Cent.Combat.Actions.Outcome.Depictors
{
    public class ResultDepictorRecoverFailed : IResultDepictor
    {
        private readonly DepictionSignaller performerDepiction;

        public ResultDepictorRecoverFailed(RecoverFailed data)
        {
            this.performerDepiction = data.Performer.DepictionSignaller;
        }

        public void DepictResult()
        {
            performerDepiction.RecoverFailure();
        }
    }
}
