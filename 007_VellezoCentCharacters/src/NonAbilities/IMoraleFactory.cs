/*
 * Creates a new Morale without taking any input.
 */
namespace Vellezo.Cent.Characters.NonAbilities
{
    public interface IMoraleFactory
    {
        Morale MakeMorale();
    }
}
