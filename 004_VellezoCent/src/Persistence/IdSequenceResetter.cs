/*
 * Sends the character id sequence back to its start through a new IdSequenceCharacter accessor,
 * the only sequence touched here.
 */
using Vellezo.Cent.Characters.Ids;
using Vellezo.Cent.Common.Ids;

namespace Vellezo.Cent.Persistence
{
    /// <summary>
    /// Resets the id sequences.
    /// </summary>
    public static class IdSequenceResetter
    {
        public static void ResetAll()
        {
            IdSequenceAccessor characterIdSeq = new IdSequenceCharacter();
            characterIdSeq.Reset();
        }
    }
}
