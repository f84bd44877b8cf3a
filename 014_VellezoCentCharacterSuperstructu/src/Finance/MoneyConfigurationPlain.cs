/*
 * Holds an initial money amount and an additional cost set given at construction, offering the
 * same configuration as the asset version without needing an asset.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Finance
{
    internal class MoneyConfigurationPlain : IMoneyConfiguration
    {
        private int initialMoney;
        private IAdditionalCostSet additionalCosts;

        public MoneyConfigurationPlain(int initialMoney, IAdditionalCostSet additionalCosts)
        {
            this.initialMoney = initialMoney;
            this.additionalCosts = additionalCosts;
        }

        public int InitialMoney => initialMoney;
        public IAdditionalCostSet AdditionalCosts => additionalCosts;
    }
}
