/*
 * Reshapes weights before a weighted pick. It lifts all proportions so the largest reaches
 * normalizeTo, optionally squares them, and then drops those below a fraction of the new maximum.
 */
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.Common.Rng
{
    public class ProportionNormalizer<T>
    {
        private float normalizeTo;
        private float discardThreshold;

        public ProportionNormalizer(float normalizeTo, float discardThreshold = 0f)
        {
            this.normalizeTo = normalizeTo;
            this.discardThreshold = discardThreshold;
        }

        public IEnumerable<ProportionValue<T>> Normalize(IEnumerable<ProportionValue<T>> propValues, bool useSquare = true)
        {
            // Max throws on an empty sequence. Proportions are changed in place on the given
            // objects.
            float maxProp = propValues.Max(pv => pv.Proportion);
            if (maxProp < normalizeTo)
            {
                // For example, normalizeTo 10 with proportions 4 and 6 adds 4 to each, giving 8
                // and 10.
                float d = normalizeTo - maxProp;
                foreach (ProportionValue<T> pv in propValues)
                {
                    pv.Proportion += d;
                }
            }

            if (useSquare)
            {
                propValues = ProportionSquare<T>.SquarePositive(propValues);
            }

            return FilterUnfit(propValues);
        }

        private IEnumerable<ProportionValue<T>> FilterUnfit(IEnumerable<ProportionValue<T>> propValues)
        {
            // With discardThreshold 0.7 and squared proportions 64 and 100, the threshold is 70,
            // so 64 is dropped. The default of 0 keeps every value, and because Where is lazy the
            // filter runs only when the result is enumerated.
            float threshold = propValues.Max(pv => pv.Proportion) * discardThreshold;
            return propValues.Where(pv => pv.Proportion >= threshold);
        }
    }
}
