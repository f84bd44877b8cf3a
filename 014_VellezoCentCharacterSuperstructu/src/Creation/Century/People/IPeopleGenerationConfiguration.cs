/*
 * Person-generation settings: a read-only collection of tier settings plus one range configuration
 * that serves as the average.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    public interface IPeopleGenerationConfiguration
    {
        IReadOnlyCollection<IAbilityTierConfiguration> TierSettings { get; }

        IAbilityTierRangeConfiguration AverageRange { get; }
    }
}
