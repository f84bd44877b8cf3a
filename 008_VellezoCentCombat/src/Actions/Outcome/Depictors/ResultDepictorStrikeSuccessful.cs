/*
 * Plays a successful strike on the target only, as the passive hard-pressed reaction. Unlike
 * ResultDepictorStrikeSuccessfulWound, it has no branches and always plays the same single call.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters.Depiction;

namespace Vellezo.Cent.Combat.Actions.Outcome.Depictors
{
    public class ResultDepictorStrikeSuccessful : IResultDepictor
    {
        private readonly DepictionSignaller performerDepiction;
        private readonly DepictionSignaller targetDepiction;

        public ResultDepictorStrikeSuccessful(StrikeSuccessful data)
        {
            this.performerDepiction = data.Attacker.DepictionSignaller;
            this.targetDepiction = data.Target.DepictionSignaller;
        }

        public void DepictResult()
        {
            targetDepiction.StrikePassiveHardpressed();
        }
    }
}
