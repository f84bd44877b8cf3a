namespace Vellezo.Cent.CharacterSuperstructure.Finance
{
    /// <summary>
    /// The additional cost types.
    /// </summary>
    public interface IAdditionalCostSet
    {
        /// <summary>
        /// Gets the additional costs for maintaining slaves
        /// </summary>
        AdditionalCostType Slaves { get; }
    }
}
