/*
 * Conflict caps, a minimum morale loss and a humanitas divisor for disposition conflicts.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Foraging
{
    public interface IDispositionConflictConfiguration
    {
        int MaxConflict { get; }
        int MaxInitialConflict { get; }
        int MinMoraleLoss { get; }
        int HumanitasDivisor { get; }
    }
}
