namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    /// <summary>
    /// Limits on how many abilities may be put in one tier during person generation.
    /// </summary>
    public interface IAbilityTierQuantityConfiguration
    {
        /// <summary>
        /// The default max number of picks for this tier.
        /// </summary>
        int MaxAvailableUses { get; }

        int ReserveSize { get; }

        int CooldownDuration { get; }

        int UsesPerCharacter { get; }
    }
}
