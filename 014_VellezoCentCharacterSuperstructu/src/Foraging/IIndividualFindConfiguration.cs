namespace Vellezo.Cent.CharacterSuperstructure.Foraging
{
    /// <summary>
    /// Individual find check: attribute requirements and weights, difficulty, supplies found and
    /// activation chance per rank.
    /// </summary>
    public interface IIndividualFindConfiguration
    {
        int ReqIntellect { get; }
        int ReqAwareness { get; }
        int Difficulty { get; }
        int WeightIntellect { get; }
        int WeightAwareness { get; }
        int SuppliesFound { get; }
        float CheckActivationProbabilityPrincipalis { get; }
        float CheckActivationProbabilityNotable { get; }
    }
}
