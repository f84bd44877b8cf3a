/*
 * Plays a successful trick on both fighters: the attacker's trick-success reaction and the
 * target's passive deceived reaction. The signallers are read from the TrickSuccessful data when
 * the depictor is constructed.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters.Depiction;

namespace Vellezo.Cent.Combat.Actions.Outcome.Depictors
{
    public class ResultDepictorTrickSuccessful : IResultDepictor
    {
        private readonly DepictionSignaller performerDepiction;
        private readonly DepictionSignaller targetDepiction;

        public ResultDepictorTrickSuccessful(TrickSuccessful data)
        {
            this.performerDepiction = data.Attacker.DepictionSignaller;
            this.targetDepiction = data.Target.DepictionSignaller;
        }

        public void DepictResult()
        {
            performerDepiction.TrickSuccess();
            targetDepiction.TrickPassiveDeceived();
        }
    }
}
