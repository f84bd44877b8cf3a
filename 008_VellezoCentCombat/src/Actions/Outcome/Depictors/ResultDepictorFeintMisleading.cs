/*
 * Plays a misleading feint on the target only, choosing between two passive reactions by whether
 * the feint was resisted.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters.Depiction;

namespace Vellezo.Cent.Combat.Actions.Outcome.Depictors
{
    public class ResultDepictorFeintMisleading : IResultDepictor
    {
        private readonly bool isResisted;
        private readonly DepictionSignaller targetDepiction;

        public ResultDepictorFeintMisleading(FeintMisleading data)
        {
            // The flag is copied at construction, so a later change in the data does not alter
            // which reaction plays.
            this.isResisted = data.IsResisted;
            this.targetDepiction = data.Target.DepictionSignaller;
        }

        public void DepictResult()
        {
            if (isResisted)
            {
                targetDepiction.FeintPassiveResisted();
            }
            else
            {
                targetDepiction.FeintPassiveDeceived();
            }
        }
    }
}
