/*
 * One entry for the century selector. It holds the century id and reads the cohort and legion from
 * the affiliation each time they are accessed, so it shows whatever the affiliation currently
 * reports.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Archived
{
    public class ArchivedCenturySelectionData
    {
        private int centuryId;
        private CenturyAffiliation affiliation;

        public ArchivedCenturySelectionData(int centuryId, CenturyAffiliation affiliation)
        {
            this.centuryId = centuryId;
            this.affiliation = affiliation;
        }

        /// <summary>
        /// The id is the only settable member.
        /// </summary>
        public int CenturyId { get => centuryId; set => centuryId = value; }
        public string Cohort { get => affiliation.Cohort; }
        public string Legion { get => affiliation.Legion; }
    }
}
