/*
 * Number of formation lines and the fatigue divisor for the rear lines.
 */
namespace Vellezo.Cent.Combat.Formation
{
    public interface IFightingLinesConfiguration
    {
        int FormationLines { get; }
        int RearLinesFatigueDivisor { get; }
    }
}
