/*
 * Holds the abilities assignment, identity and unit size of the century being summarized; each is
 * set once in the constructor and exposed through get-only properties, which
 * CenturySummaryController reads to fill the summary view.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century
{
    public class CenturySummaryData
    {
        private CenturyAbilitiesAssignment abilitiesAssignment;
        private CenturyIdentity identity;
        private int unitSize;

        public CenturySummaryData(
            CenturyAbilitiesAssignment abilitiesAssignment,
            CenturyIdentity identity,
            int unitSize)
        {
            this.abilitiesAssignment = abilitiesAssignment;
            this.identity = identity;
            this.unitSize = unitSize;
        }

        public CenturyAbilitiesAssignment AbilitiesAssignment { get => this.abilitiesAssignment; }
        public CenturyIdentity Identity { get => this.identity; }
        public int UnitSize { get => this.unitSize; }
    }
}
