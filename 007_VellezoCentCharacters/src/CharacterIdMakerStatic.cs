/*
 * Id maker that returns the id given at construction on every call, so every character it makes
 * gets that same id.
 */
namespace Vellezo.Cent.Characters {
    public class CharacterIdMakerStatic : ICharacterIdMaker {

        private long characterId;


        public CharacterIdMakerStatic(long characterId) {
            this.characterId = characterId;
        }


        public long MakeCharacterId() => characterId;

    }
}
