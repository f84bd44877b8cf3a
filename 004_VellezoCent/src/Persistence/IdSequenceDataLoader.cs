/*
 * Applies the saved next character id to the character id sequence while loading, through a new
 * IdSequenceCharacter accessor.
 */
using Vellezo.Cent.Characters.Ids;
using Vellezo.Cent.Common.Ids;

namespace Vellezo.Cent.Persistence
{
    public static class IdSequenceDataLoader
    {
        public static void LoadData(SavedIdSequence dataToLoad)
        {
            IdSequenceAccessor characterIdSeq = new IdSequenceCharacter();
            characterIdSeq.SetNextId(dataToLoad.NextCharacterId);
        }
    }
}
