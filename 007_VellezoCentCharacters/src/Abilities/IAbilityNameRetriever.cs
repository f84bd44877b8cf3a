/*
 * Maps an ability id to its translated full and short names.
 */
namespace Vellezo.Cent.Characters.Abilities
{
    public interface IAbilityNameRetriever
    {
        string GetTranslatedName(string abilityId);
        string GetTranslatedShortName(string abilityId);
    }
}
