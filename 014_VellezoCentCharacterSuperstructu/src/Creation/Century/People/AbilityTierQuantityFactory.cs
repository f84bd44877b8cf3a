/*
 * Creates a fresh AbilityTierQuantity with full uses and full reserve from the settings; unlike
 * the record-based factory, it needs no lookup by tier id.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    public class AbilityTierQuantityFactory : IAbilityTierQuantityFactory
    {
        public AbilityTierQuantity MakeAbilityTierQuantity(string tierId, IAbilityTierQuantityConfiguration quantitySettings)
        {
            return new AbilityTierQuantity(quantitySettings);
        }
    }
}
