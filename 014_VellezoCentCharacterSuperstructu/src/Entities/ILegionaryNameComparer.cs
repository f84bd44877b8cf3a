/*
 * Checks name keys: whether a nomen is already used and whether a praenomen is unusable.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities
{
    public interface ILegionaryNameComparer
    {
        bool IsAlreadyUsedNomen(string nomenKey);
        bool IsUnusablePraenomen(string praenomenKey);
    }
}
