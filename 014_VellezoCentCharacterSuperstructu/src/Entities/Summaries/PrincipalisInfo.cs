/*
 * Pairs a principalis rank with its overview improvement applier. In this code it is built by
 * CenturyPersonOverview for members holding a principalis role.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Summaries {
    public class PrincipalisInfo {
        private IPrincipalisRank rank;
        private OverviewImprovementApplier overviewImprovements;

        public PrincipalisInfo(IPrincipalisRank rank, OverviewImprovementApplier overviewImprovements) {
            this.rank = rank;
            this.overviewImprovements = overviewImprovements;
        }

        public IPrincipalisRank Rank => rank;
        public OverviewImprovementApplier OverviewImprovements => overviewImprovements;
    }
}
