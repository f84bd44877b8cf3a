/*
 * Supplies the recover tuning: the integer stance thresholds and the float weight and multipliers
 * that scoring reads.
 */
namespace Vellezo.Cent.Combat.AI.Conducts
{
    public interface IRecoverConduct
    {
        int TopStanceAllowed { get; }
        float AboveTopStanceWeight { get; }
        int SafeStance { get; }
        float LackMultiplier { get; }
        float SuperiorStanceMultiplier { get; }
        float DamageSinceLastTurnMultiplier { get; }
    }
}
