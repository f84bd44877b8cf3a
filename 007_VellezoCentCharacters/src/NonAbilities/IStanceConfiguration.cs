/*
 * Sets stance penalties for empty, below half and not full stance, plus a points ratio.
 */
namespace Vellezo.Cent.Characters.NonAbilities
{
    public interface IStanceConfiguration
    {
        int EmptyPenalty { get; }
        int BelowHalfPenalty { get; }
        int NotFullPenalty { get; }
        int PointsPenaltyRatio { get; }
    }
}
