/*
 * Plays the recoup-focus reaction on the performer of a RecoupFocusResult. The signaller is taken
 * once at construction, and nothing else in the data is used.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters.Depiction;

namespace Vellezo.Cent.Combat.Actions.Outcome.Depictors
{
    public class ResultDepictorRecoupFocus : IResultDepictor
    {
        private readonly DepictionSignaller performerDepiction;

        public ResultDepictorRecoupFocus(RecoupFocusResult data)
        {
            this.performerDepiction = data.Performer.DepictionSignaller;
        }

        public void DepictResult()
        {
            performerDepiction.RecoupFocus();
        }
    }
}
