/*
 * Six read-only integer amounts, one for each combat event kind: offensive or defensive actions,
 * successful attacks dealt or suffered, and wounds inflicted or suffered.
 */
namespace Vellezo.Cent.Combat.Formation.Battalions.Commitments.Expectations
{
    public interface IExpectationsSatisfactionConfiguration
    {
        int OffensiveAction { get; }
        int DefensiveAction { get; }
        int SuccessfulAttack { get; }
        int SuccessfulAttackSuffered { get; }
        int WoundInflicted { get; }
        int WoundSuffered { get; }
    }
}
