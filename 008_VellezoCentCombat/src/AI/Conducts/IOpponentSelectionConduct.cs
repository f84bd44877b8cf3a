/*
 * Supplies the integer weights and float multipliers that opponent selection reads when it
 * compares possible targets.
 */
namespace Vellezo.Cent.Combat.AI.Conducts
{
    public interface IOpponentSelectionConduct
    {
        int DefensiveAttitudeWeight { get;  }
        int DefensiveFocusWeight { get; }
        int PrepareAttackWeight { get; }
        int ProtectingAlliesWeight { get; }
        float LackingHealthMultiplier { get; }
        float LackingStanceMultiplier { get; }
    }
}
