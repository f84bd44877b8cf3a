/*
 * Immutable pairing of a character id with the Decoration that character is to receive.
 * DecorationAssignmentModel groups these by id and applies them.
 */
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Deeds
{
    public class DecorationAssignmentPending
    {
        private long characterId;
        private Decoration decoration;

        public DecorationAssignmentPending(long characterId, Decoration decoration)
        {
            this.characterId = characterId;
            this.decoration = decoration;
        }

        public long CharacterId => characterId;
        public Decoration Decoration => decoration;
    }
}
