/*
 * Difficulty values a building work exposes: production target, description, improvement limit and
 * quality requirement.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Building
{
    public interface IBuildingDifficulty
    {
        int ProductionTarget { get; }
        string Description { get; }
        int ImprovementLimit { get; }
        int QualityRequirement { get; }
    }
}
