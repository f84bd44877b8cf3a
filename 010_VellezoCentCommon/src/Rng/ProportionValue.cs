/*
 * Pairs a value with a weight and picks one from a collection in proportion to the weights.
 * ChooseByRandom rolls a target within the total weight, then walks the list subtracting each
 * weight until the target falls inside one entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.Common.Rng
{
    public class ProportionValue<T>
    {
        public float Proportion
        {
            get; set;
        }

        public T Value
        {
            get; set;
        }
    }

    public static class ProportionValue
    {
        public static ProportionValue<T> Create<T>(float proportion, T value)
        {
            return new ProportionValue<T>()
            {
                Proportion = proportion,
                Value = value
            };
        }

        public static ProportionValue<T> ChooseByRandom<T>(this IEnumerable<ProportionValue<T>> collection)
        {
            // A zero total leaves nothing to choose, so null is returned and OverrideSelector
            // falls back to default(T).
            if (collection.Sum(item => item.Proportion) == 0)
            {
                return null;
            }

            float target = RandomLocator.RandomGenerator.RollInterval(0f, collection.Sum(item => item.Proportion));
            foreach (ProportionValue<T> option in collection)
            {
                // For example, weights 1 and 3 with target 2.5 skip the first entry, since 2.5 > 1
                // leaves a target of 1.5, and then pick the second.
                if (target <= option.Proportion)
                {
                    return option;
                }
                target -= option.Proportion;
            }

            throw new IndexOutOfRangeException("Proportion Value selection out of loop");
        }
    }
}
