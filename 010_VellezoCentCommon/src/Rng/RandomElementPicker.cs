/*
 * Picks one element uniformly with the given generator, or default(T) when the collection is
 * empty. count - 1 is the upper bound because UnityRandom's int RollInterval includes its maximum.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.Common.Rng
{
    public static class RandomElementPicker
    {
        public static T PickElement<T>(IEnumerable<T> collection, IRandom random)
        {
            int count = collection.Count();
            if (count <= 0)
            {
                return default(T);
            }

            int randomIndex = random.RollInterval(0, count - 1);
            return collection.ElementAt(randomIndex);
        }
    }
}
