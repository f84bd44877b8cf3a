using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters.Depiction;

namespace Vellezo.Cent.Combat.Actions.Outcome.Depictors
{
    /// <summary>
    /// Shows the attacker's trick-failure reaction, together with a passive defended reaction.
    /// </summary>
    public class ResultDepictorTrickFailed : IResultDepictor
    {
        private readonly DepictionSignaller performerDepiction;

        public ResultDepictorTrickFailed(AttackFailed data)
        {
            this.performerDepiction = data.Attacker.DepictionSignaller;
        }

        public void DepictResult()
        {
            performerDepiction.TrickFailure();
            performerDepiction.FeintPassiveDefended();
        }
    }
}
