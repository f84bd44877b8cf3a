/*
 * Tuning for advice: a float bonus multiplier and an integer divisor for the opinion penalty.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{

    public interface IAdviceConfiguration
    {
        float BonusMultiplier { get; }
        int OpinionPenaltyDivisor { get; }
    }

}
