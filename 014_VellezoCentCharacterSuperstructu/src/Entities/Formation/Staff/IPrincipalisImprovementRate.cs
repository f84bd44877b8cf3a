/*
 * A maximum progression and the progression needed for an improvement.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff
{
    public interface IPrincipalisImprovementRate
    {
        int MaxProgression { get; }
        int ProgressionForImprovement { get; }
    }
}
