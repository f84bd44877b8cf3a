/*
 * Contract for a factory that produces a CharacterInitializer.
 */
namespace Vellezo.Cent.Characters {
    public interface ICharacterInitializerFactory {
		CharacterInitializer MakeInitializer();
    }
}
