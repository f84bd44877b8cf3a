/*
 * Plays a failed intimidation as the attacker's intimidate-failure reaction alone. The target's
 * signaller is never read, so the target shows no reaction.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters.Depiction;

namespace Vellezo.Cent.Combat.Actions.Outcome.Depictors
{
    public class ResultDepictorIntimidateFailed : IResultDepictor
    {
        private readonly DepictionSignaller performerDepiction;

        public ResultDepictorIntimidateFailed(IntimidateFailed data)
        {
            this.performerDepiction = data.Attacker.DepictionSignaller;
        }

        public void DepictResult()
        {
            performerDepiction.IntimidateFailure();
        }
    }
}
