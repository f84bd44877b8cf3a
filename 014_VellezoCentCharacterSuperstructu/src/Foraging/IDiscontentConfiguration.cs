/*
 * Bounds for discontent, plus penalties on troop morale and troop opinion.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Foraging
{
    public interface IDiscontentConfiguration
    {
        int DiscontentMin { get; }
        int DiscontentMax { get; }
        int TroopMoralePenalty { get; }
        int TroopOpinionPenalty { get; }
    }
}
