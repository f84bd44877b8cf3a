namespace Vellezo.Cent.CharacterSuperstructure.Foraging
{
    /// <summary>
    /// A selectable risk level, with its supplies, ambush and discontent effects.
    /// </summary>
    public interface IRiskConfiguration : IForagingSelectionElem
    {
        float SuppliesMultiplier { get; }
        float AmbushRisk { get; }
        bool IgnoreAmbushCooldown { get; }
        bool IsVeryDangerous { get; }
        int DiscontentVariation { get; }
    }
}
