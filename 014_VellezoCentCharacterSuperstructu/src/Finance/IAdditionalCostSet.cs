namespace Vellezo.Cent.CharacterSuperstructure.Finance
{
    /// <summary>
    /// The additional cost types, also searchable by id.
    /// </summary>
    public interface IAdditionalCostSet
    {
        /// <summary>
        /// Gets the additional costs for maintaining slaves
        /// </summary>
        AdditionalCostType Slaves { get; }

        /// <summary>
        /// Gets the cost type with this id, or null when there is none
        /// </summary>
        AdditionalCostType GetById(string id);
    }
}
