/*
 * Holds a read-only collection of MinMaxInt intervals for double lulls.
 */
using System.Collections.Generic;
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.Combat.Formation.Lull
{
    public interface IDoubleLullConfiguration
    {
        IReadOnlyCollection<MinMaxInt> Intervals { get; }
    }
}
