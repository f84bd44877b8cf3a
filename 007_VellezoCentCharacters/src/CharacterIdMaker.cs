/*
 * Produces a character id by creating a new character id sequence on each call and returning that
 * sequence's next id.
 */
using Vellezo.Cent.Characters.Ids;
using Vellezo.Cent.Common.Ids;

namespace Vellezo.Cent.Characters {
    public class CharacterIdMaker : ICharacterIdMaker {

        public long MakeCharacterId() {
            IIdSequence idSequence = new IdSequenceCharacter();
            return idSequence.NewId();
        }

    }
}
