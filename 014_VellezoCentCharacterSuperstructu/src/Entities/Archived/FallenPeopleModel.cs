/*
 * Read-only view over a collection of archived fallen legionaries. It returns the whole
 * collection, or the first entry whose CharacterId matches a given id.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Archived
{
    public class FallenPeopleModel
    {
        private IReadOnlyCollection<ArchivedLegionary> fallenLegionaries;

        public FallenPeopleModel(IReadOnlyCollection<ArchivedLegionary> fallenLegionaries)
        {
            this.fallenLegionaries = fallenLegionaries;
        }

        public IReadOnlyCollection<ArchivedLegionary> GetAllFallen()
        {
            return fallenLegionaries;
        }

        public bool TryGetFallenLegionary(long characterId, out ArchivedLegionary fallen)
        {
            // Linear search: if ids repeat, the first entry in enumeration order wins, and a miss
            // leaves fallen null and returns false.
            fallen = fallenLegionaries.FirstOrDefault(f => f.CharacterId == characterId);
            if (fallen != null)
                return true;

            return false;
        }
    }
}
