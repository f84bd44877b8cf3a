using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging
{
    /// <summary>
    /// All selectable risk levels, exposed read-only so callers cannot add or remove options.
    /// </summary>
    public interface IRiskConfigurationGroup
    {
        IReadOnlyCollection<IRiskConfiguration> Risks { get; }
    }
}
