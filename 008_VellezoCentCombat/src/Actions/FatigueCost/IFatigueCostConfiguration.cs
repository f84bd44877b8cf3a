/*
 * Integer fatigue costs for six actions, plus separate per-increment costs for a changed attitude
 * and for missing stance.
 */
namespace Vellezo.Cent.Combat.Actions.FatigueCost
{
    public interface IFatigueCostConfiguration
    {
        int DefensiveFocusAttacked { get; }
        int Feint { get; }
        int Bash { get; }
        int PrepareAttack { get; }
        int Recover { get; }
        int Strike { get; }

        int ChangedAttitudeIncrement { get; }

        int MissingStancePerIncrement { get; }
    }
}
