/*
 * Plays the defensive focus reaction on the performer of a DefensiveFocusResult, the only fighter
 * that result names. The signaller is read once, at construction.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters.Depiction;

namespace Vellezo.Cent.Combat.Actions.Outcome.Depictors
{
    public class ResultDepictorDefensiveFocus : IResultDepictor
    {
        private readonly DepictionSignaller performerDepiction;

        public ResultDepictorDefensiveFocus(DefensiveFocusResult data)
        {
            this.performerDepiction = data.Performer.DepictionSignaller;
        }

        public void DepictResult()
        {
            performerDepiction.DefensiveFocus();
        }
    }
}
