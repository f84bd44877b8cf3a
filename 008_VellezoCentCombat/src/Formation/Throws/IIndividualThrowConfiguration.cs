namespace Vellezo.Cent.Combat.Formation.Throws
{
    /// <summary>
    /// Requirements, difficulties and valor of formidable and fiasco individual throws.
    /// </summary>
    public interface IIndividualThrowConfiguration
    {
        int RequirementAddEasy { get; }
        int RequirementAddHard { get; }
        int DifficultyAddEasy { get; }
        int DifficultyAddHard { get; }
        int FiascoDifficulty { get; }
        int FiascoSafety { get; }
        int ValorFiascoBase { get; }
        int ValorFiascoDivisor { get; }
        int ValorFormidableDivisor { get; }
    }
}
