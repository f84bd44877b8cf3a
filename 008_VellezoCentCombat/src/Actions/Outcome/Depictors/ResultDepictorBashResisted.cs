/*
 * Plays a resisted bash on both fighters: the attacker shows the active resisted reaction and the
 * target the passive resisted one. The signallers come from the BashResisted data's Attacker and
 * Target at construction.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters.Depiction;

namespace Vellezo.Cent.Combat.Actions.Outcome.Depictors
{
    public class ResultDepictorBashResisted : IResultDepictor
    {
        private readonly DepictionSignaller performerDepiction;
        private readonly DepictionSignaller targetDepiction;

        public ResultDepictorBashResisted(BashResisted data)
        {
            this.performerDepiction = data.Attacker.DepictionSignaller;
            this.targetDepiction = data.Target.DepictionSignaller;
        }

        public void DepictResult()
        {
            performerDepiction.BashActiveResisted();
            targetDepiction.BashPassiveResisted();
        }
    }
}
