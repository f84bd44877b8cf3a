/*
 * Pairs one tier's mutable usage counter with its static configuration; both references are set
 * once at construction and exposed read-only.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    public class AbilityTier
    {
        private AbilityTierQuantity quantity;
        private IAbilityTierConfiguration tierSettings;

        public AbilityTier(AbilityTierQuantity quantity, IAbilityTierConfiguration tierSettings)
        {
            this.quantity = quantity;
            this.tierSettings = tierSettings;
        }

        public AbilityTierQuantity Quantity => quantity;

        public IAbilityTierConfiguration TierSettings => tierSettings;
    }
}
