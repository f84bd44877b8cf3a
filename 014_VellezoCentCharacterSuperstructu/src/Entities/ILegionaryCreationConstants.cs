/*
 * Holds a single integer constant, NomenPlayerLetters, used for legionary creation.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities
{
    public interface ILegionaryCreationConstants
    {
        int NomenPlayerLetters { get; }
    }


}
