using System.Collections.Generic;

namespace Vellezo.Cent.Camp.Training.Decline {
    /// <summary>
    /// The tiers of ability decline.
    /// </summary>
    public interface IDeclineTable {
        IReadOnlyCollection<AbilityDeclineTier> Tiers { get; }
    }
}
