/*
 * Contract for producing a character identifier as a long.
 */
namespace Vellezo.Cent.Characters {
    public interface ICharacterIdMaker {
        long MakeCharacterId();
    }
}
