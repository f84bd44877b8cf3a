namespace Vellezo.Cent.Combat.Formation.Throws.Effects
{
    /// <summary>
    /// Read side of the hail effects active on one formation.
    /// </summary>
    public interface IHailEffectsReader
    {
        bool HasThrowInitiative { get; }
        bool HasWrongTiming { get; }
        bool HasAimSpoiled { get; }
    }
}
