/*
 * Craven settings, each marked UsedImplicitly: a MinMaxInt value range, a read-only collection of
 * CravenTier entries, front and back multipliers, and GetTier, which maps a craven value to one
 * tier.
 */
using System.Collections.Generic;
using Vellezo.Cent.Common.General;
using JetBrains.Annotations;

namespace Vellezo.Cent.Combat.Formation.Engagement
{
    public interface ICravenConfiguration
    {
        [UsedImplicitly] MinMaxInt ValueRange { get; }
        [UsedImplicitly] IReadOnlyCollection<CravenTier> Tiers { get; }
        [UsedImplicitly] int FrontMultiplier { get; }
        [UsedImplicitly] int BackMultiplier { get; }

        [UsedImplicitly] CravenTier GetTier(int cravenValue);
    }
}
