/*
 * Collects the ArchivedLegionary entries for fallen legionaries in the order AddFallen receives
 * them, exposes them as a read-only collection, and does not check for duplicates.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Archived
{
    public class ArchivedPersonSet
    {
        private List<ArchivedLegionary> fallenLegionaries;



        public ArchivedPersonSet()
        {
            fallenLegionaries = new List<ArchivedLegionary>();
        }



        public IReadOnlyCollection<ArchivedLegionary> FallenLegionaries => fallenLegionaries;



        public void AddFallen(ArchivedLegionary fallen)
        {
            fallenLegionaries.Add(fallen);
        }
    }
}
