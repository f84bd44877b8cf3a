/*
 * Exposes the read-only set of disposition options that foraging settings offer.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging
{
    public interface IDispositionConfigurationGroup
    {
        IReadOnlyCollection<IDispositionConfiguration> Dispositions { get; }
    }
}
