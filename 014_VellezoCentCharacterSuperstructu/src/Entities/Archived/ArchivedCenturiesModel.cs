/*
 * Holds the archived centuries and one current century chosen by id, and every per-century query
 * reads that selection. Selection data lists the centuries with the highest id first. Principales
 * are matched among survivors by rank id, and the remaining survivors count as notable
 * individuals. Before a successful selection, or after one with an unknown id, the queries give
 * null, false or empty collections rather than throwing.
 */
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Archived
{
    public class ArchivedCenturiesModel
    {
        private ArchivedCenturySet archivedCenturies;
        private PrincipalesRankTable principalesRanks;
        /// <summary>
        /// Null until TrySetCurrentCentury finds a match, and set back to null whenever it is
        /// called with an unknown id.
        /// </summary>
        private ArchivedCentury currentCentury;

        public ArchivedCenturiesModel(ArchivedCenturySet archivedCenturies, PrincipalesRankTable principalesRanks)
        {
            this.archivedCenturies = archivedCenturies;
            this.principalesRanks = principalesRanks;
        }

        public PrincipalesRankTable PrincipalesRanks { get => principalesRanks; }

        public IReadOnlyCollection<ArchivedCenturySelectionData> GetSelectionData()
        {
            List<ArchivedCenturySelectionData> result = new List<ArchivedCenturySelectionData>();
            // Ordered by Id descending: ids 3, 7, 5 are listed as 7, 5, 3.
            foreach(ArchivedCentury century in archivedCenturies.Centuries.OrderByDescending(c => c.Id))
            {
                ArchivedCenturySelectionData centurySelectionData = new ArchivedCenturySelectionData(century.Id, century.Affiliation);
                result.Add(centurySelectionData);
            }
            return result;
        }

        public bool TrySetCurrentCentury(int centuryId, out ArchivedCentury century)
        {
            // The current century is overwritten even on a miss, so a failed selection drops the
            // previous one.
            currentCentury = archivedCenturies.Centuries.FirstOrDefault(ac => ac.Id == centuryId);
            century = currentCentury;
            return century != null;
        }

        public bool TryGetPrincipalis(IPrincipalisRank rank, out ArchivedLegionary principalis)
        {
            if (currentCentury == null)
            {
                principalis = null;
                return false;
            }
            // Ranks are compared by Id, not by reference, and unranked survivors are skipped by
            // the null test. If two survivors share a rank id, the first in collection order wins.
            principalis = currentCentury.SurvivingLegionaries
                .FirstOrDefault(sl => sl.PrincipalisRank != null && sl.PrincipalisRank.Id == rank.Id);
            return principalis != null;
        }

        public IReadOnlyCollection<ArchivedLegionary> GetSurvivingNotableIndividuals()
        {
            if (currentCentury == null)
            {
                return new ArchivedLegionary[0];
            }
            // ToList takes a snapshot of the unranked survivors at call time instead of returning
            // a deferred query.
            return currentCentury.SurvivingLegionaries.Where(sl => sl.PrincipalisRank == null).ToList();
        }

        public bool TryGetSurvivingLegionary(long characterId, out ArchivedLegionary archivedLegionary)
        {
            if (currentCentury == null)
            {
                archivedLegionary = null;
                return false;
            }
            archivedLegionary = currentCentury.SurvivingLegionaries.FirstOrDefault(sl => sl.CharacterId == characterId);
            return archivedLegionary != null;
        }

        public IReadOnlyCollection<ArchivedLegionary> GetFallenLegionaries()
        {
            // Returns the century's own collection as stored, or an empty array when no century is
            // current.
            return currentCentury?.FallenLegionaries ?? new ArchivedLegionary[0];
        }
    }
}
