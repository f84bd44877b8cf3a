/*
 * Range settings for a tier: a base min/max alteration band plus two integer divisors, one for
 * positive nurturing and one for negative nurturing.
 */
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{

    public interface IAbilityTierRangeConfiguration
    {
        MinMaxInt BaseAlterationRange { get; }
        int NurturingDivisorPositive { get; }
        int NurturingDivisorNegative { get; }
    }
}
