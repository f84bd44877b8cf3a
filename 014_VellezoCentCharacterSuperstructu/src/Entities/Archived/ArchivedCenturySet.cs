/*
 * A growable list of archived centuries that consumers see only as a read-only collection.
 * AddCentury appends in call order. If two centuries share an id, ArchivedCenturiesModel's lookup
 * returns the one added first.
 */
using System.Collections.Generic;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Archived
{
    public class ArchivedCenturySet
    {
        private List<ArchivedCentury> centuries;
        public IReadOnlyCollection<ArchivedCentury> Centuries { get => centuries; }

        public ArchivedCenturySet()
        {
            this.centuries = new List<ArchivedCentury>();
        }

        public void AddCentury(ArchivedCentury century)
        {
            this.centuries.Add(century);
        }
    }
}
