/*
 * Plays a successful recovery as the performer's recover-success reaction. Only the performer's
 * signaller is read from the RecoverSuccessful data, once, at construction.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters.Depiction;

namespace Vellezo.Cent.Combat.Actions.Outcome.Depictors
{
    public class ResultDepictorRecoverSuccessful : IResultDepictor
    {
        private readonly DepictionSignaller performerDepiction;

        public ResultDepictorRecoverSuccessful(RecoverSuccessful data)
        {
            this.performerDepiction = data.Performer.DepictionSignaller;
        }

        public void DepictResult()
        {
            performerDepiction.RecoverSuccess();
        }
    }
}
