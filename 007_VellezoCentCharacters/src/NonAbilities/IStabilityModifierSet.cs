namespace Vellezo.Cent.Characters.NonAbilities
{
    /// <summary>
    /// Short-term stability's modifiers.
    /// </summary>
    public interface IStabilityModifierSet
    {
        /// <summary>
        /// The legionary has shared a hardship with the caesar.
        /// </summary>
        StabilityModifierType ShareHardships { get; }

        /// <summary>
        /// The caesar has rescued the slaves.
        /// </summary>
        StabilityModifierType Slaves { get; }

        /// <summary>
        /// Gets a <see cref="StabilityModifierType"/> by its ID.
        /// </summary>
        /// <returns>The type if found, otherwise null.</returns>
        StabilityModifierType GetById(string id);
    }
}
