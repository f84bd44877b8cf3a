/*
 * Lazily yields the items of a sequence in random order, drawing indexes from the shared random
 * generator only once enumeration starts.
 */
namespace Vellezo.Cent.Common.Rng
{
    using System.Collections.Generic;
    using System.Linq;

    public static class EnumerableShuffler<T>
    {
        public static IEnumerable<T> Shuffle(IEnumerable<T> source)
        {
            IRandom random = RandomLocator.RandomGenerator;

            var buffer = source.ToList();

            for (int i = 0; i < buffer.Count; i++)
            {
                int j = random.RollInterval(i, buffer.Count - 1);
                yield return buffer[j];

                // Moves the unused item at i into the slot just taken, so the slots after i still
                // hold every item not yet yielded.
                buffer[j] = buffer[i];
            }
        }
    }
}
