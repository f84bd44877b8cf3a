/*
 * Plays the protect-allies reaction on the performer of a BasicResult. The data's fatigue cost is
 * not used, only the Performer's signaller, which is read at construction.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters.Depiction;

namespace Vellezo.Cent.Combat.Actions.Outcome.Depictors
{
    public class ResultDepictorProtectAllies : IResultDepictor
    {
        private readonly DepictionSignaller performerDepiction;

        public ResultDepictorProtectAllies(BasicResult data)
        {
            this.performerDepiction = data.Performer.DepictionSignaller;
        }

        public void DepictResult()
        {
            performerDepiction.ProtectAllies();
        }
    }
}
