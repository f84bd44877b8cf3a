/*
 * Holds the read-only collection of distance options offered for foraging.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging
{
    public interface IDistanceConfigurationGroup
    {
        IReadOnlyCollection<IDistanceConfiguration> Distances { get; }
    }
}
