/*
 * Plays a failed strike on both fighters: the attacker's strike-failure reaction and the target's
 * passive defended reaction. The signallers are read from the StrikeFailed data's Attacker and
 * Target at construction.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters.Depiction;

namespace Vellezo.Cent.Combat.Actions.Outcome.Depictors
{
    public class ResultDepictorStrikeFailed : IResultDepictor
    {
        private readonly DepictionSignaller performerDepiction;
        private readonly DepictionSignaller targetDepiction;

        public ResultDepictorStrikeFailed(StrikeFailed data)
        {
            this.performerDepiction = data.Attacker.DepictionSignaller;
            this.targetDepiction = data.Target.DepictionSignaller;
        }

        public void DepictResult()
        {
            performerDepiction.StrikeFailure();
            targetDepiction.StrikePassiveDefended();
        }
    }
}
