namespace Vellezo.Cent.CharacterSuperstructure.Finance
{
    public interface ISellPriceConfiguration
    {
        /// <summary>
        /// Gets the multiplier applied to items sold by the player
        /// </summary>
        float SellMultiplier { get; }
    }
}
