namespace Vellezo.Cent.CharacterSuperstructure.Foraging
{
    /// <summary>
    /// Gathered supplies measured against the mission goals, plus the total.
    /// </summary>
    public interface IGatheredSupplies
    {
        int SuppliesMissingToMinimum { get; }
        int SuppliesAbundant { get; }
        int SuppliesTotal { get; }
        bool IsSufficient { get; }
    }
}
