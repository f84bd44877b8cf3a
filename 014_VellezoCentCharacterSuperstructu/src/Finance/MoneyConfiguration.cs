using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Finance
{
    /// <summary>
    /// Designer asset holding the starting money and the additional cost set.
    /// </summary>
    public class MoneyConfiguration : ScriptableObject, IMoneyConfiguration
    {
        /// <summary>
        /// Initial Money the player gets
        /// </summary>
        [SerializeField]
        private int initialMoney;

        /// <summary>
        /// Additional costs for employment
        /// </summary>
        [SerializeField]
        private AdditionalCostSet additionalCosts;

        /// <inheritdoc cref="IMoneyConfiguration.InitialMoney"/>
        public int InitialMoney => initialMoney;

        /// <inheritdoc cref="IMoneyConfiguration.AdditionalCosts"/>
        public IAdditionalCostSet AdditionalCosts => additionalCosts;

        /// <summary>
        /// Empty validation hook; a missing AdditionalCostSet reference goes unchecked.
        /// </summary>
        private void OnValidate()
        {
        }
    }
}
