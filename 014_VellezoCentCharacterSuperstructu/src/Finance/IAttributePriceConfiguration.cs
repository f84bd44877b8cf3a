namespace Vellezo.Cent.CharacterSuperstructure.Finance
{
    public interface IAttributePriceConfiguration
    {
        /// <summary>
        /// Gets the fraction the price changes by for each Charisma point above or below the average
        /// </summary>
        float CharismaFactor { get; }
    }
}
