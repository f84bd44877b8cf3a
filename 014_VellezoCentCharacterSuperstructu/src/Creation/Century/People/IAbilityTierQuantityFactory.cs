/*
 * Builds the AbilityTierQuantity for a tier from the two values IAbilityTierConfiguration exposes
 * as Id and QuantitySettings.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    public interface IAbilityTierQuantityFactory
    {
        AbilityTierQuantity MakeAbilityTierQuantity(string tierId, IAbilityTierQuantityConfiguration quantitySettings);
    }
}
