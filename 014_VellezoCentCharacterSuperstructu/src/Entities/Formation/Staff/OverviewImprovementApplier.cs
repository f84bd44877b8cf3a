/*
 * Read-only wrapper around the per-attribute overview entries that an improvement applier
 * produces. It stores the collection it is given, so callers see the entries in the order the
 * applier added them.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff
{
    public class OverviewImprovementApplier
    {
        private IReadOnlyCollection<OverviewSingleImprovement> singleImprovements;

        public OverviewImprovementApplier(IReadOnlyCollection<OverviewSingleImprovement> singleImprovements)
        {
            this.singleImprovements = singleImprovements;
        }

        public IReadOnlyCollection<OverviewSingleImprovement> SingleImprovements => singleImprovements;
    }
}
