using Vellezo.Cent.Characters.Ids;
using Vellezo.Cent.Common.Ids;

namespace Vellezo.Cent.Persistence
{
    /// <summary>
    /// This class saves the state of the id sequences.
    /// </summary>
    public static class IdSequenceDataSaver
    {
        /// <summary>
        /// Records the next id to be issued, read with PeekNext so nothing is consumed.
        /// </summary>
        public static SavedIdSequence GetSaveData()
        {
            IdSequenceAccessor characterIdSeq = new IdSequenceCharacter();
            var save = new SavedIdSequence(
                characterIdSeq.PeekNext());

            return save;
        }
    }
}
