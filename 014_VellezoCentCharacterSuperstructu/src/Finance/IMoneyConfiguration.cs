namespace Vellezo.Cent.CharacterSuperstructure.Finance
{
    /// <summary>
    /// The player's starting money and additional cost set.
    /// </summary>
    public interface IMoneyConfiguration
    {
        /// <summary>
        /// Gets the money the player starts with
        /// </summary>
        int InitialMoney { get; }

        /// <summary>
        /// Gets the additional costs for employment
        /// </summary>
        IAdditionalCostSet AdditionalCosts { get; }
    }
}
