/*
 * Read-only view of a building work: identifier, description, difficulty, and the success and
 * failure multipliers.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Building
{
    public interface IBuildingWork
    {
        string Id { get; }
        string Description { get; }
        IBuildingDifficulty Difficulty { get; }
        float SuccessBonusMultiplier { get; }
        float FailurePenaltyMultiplier { get; }
    }
}
