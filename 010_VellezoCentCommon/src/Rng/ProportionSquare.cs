/*
 * Squares each non-negative proportion in place and returns those entries in a new list; negative
 * entries are dropped, so 3 becomes 9 and -2 disappears.
 */
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.Common.Rng
{
    public static class ProportionSquare<T>
    {
        public static IEnumerable<ProportionValue<T>> SquarePositive(IEnumerable<ProportionValue<T>> propValues)
        {
            List<ProportionValue<T>> squared = new List<ProportionValue<T>>();
            foreach (ProportionValue<T> pv in propValues.Where(pv => pv.Proportion >= 0))
            {
                pv.Proportion *= pv.Proportion;
                squared.Add(pv);
            }
            return squared;
        }
    }
}
