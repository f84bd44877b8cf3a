/*
 * Rotation settings: cohesion loss for worst, middle and best outcomes, a minimum cohesion
 * constraint, and modifiers for clash capacity and formation kill.
 */
namespace Vellezo.Cent.Combat.Formation.Lull
{
    public interface IRotateConfiguration
    {
        int CohesionLossWorst { get; }
        int CohesionLossMiddle { get; }
        int CohesionLossBest { get; }
        int MinCohesionConstraint { get; }
        int ModifierClashCapacity { get; }
        int ModifierFormationKill { get; }
    }
}
