/*
 * Returns a mutable Dictionary that maps int keys to bool flags for double lulls.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.Combat.Formation.Initialization
{
    public interface IDoubleLullsMaker
    {
        Dictionary<int, bool> MakeDoubleLulls();
    }
}
