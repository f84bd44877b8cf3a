/*
 * Contract giving full and simplified names and a name memento.
 */
namespace Vellezo.Cent.Characters {
    public interface ICharacterName {
        string GetCharacterName();
        string GetSimplifiedName();
        SingleStringNameMemento CreateMemento();
    }
}
