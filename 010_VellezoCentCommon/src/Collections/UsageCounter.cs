/*
 * Keeps a usage count per item, keyed by the dictionary's equality for T; items never added report
 * zero uses and are not used.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.Common.Collections
{
    public class UsageCounter<T>
    {
        private Dictionary<T, int> usages;

        public UsageCounter()
        {
            usages = new Dictionary<T, int>();
        }

        public bool IsUsed(T item)
        {
            // An entry set to zero or below through Add(item, uses) counts as unused even though
            // it stays in the dictionary.
            return usages.ContainsKey(item) && usages[item] > 0;
        }

        public int Uses(T item)
        {
            return usages.ContainsKey(item)
                ? usages[item]
                : 0;
        }

        public void Add(T item)
        {
            if (usages.ContainsKey(item))
            {
                usages[item]++;
            }
            else
            {
                usages.Add(item, 1);
            }
        }

        /// <summary>
        /// Overwrites instead of adding: after Add(x) twice the count is 2, and Add(x, 5) then
        /// leaves 5, not 7.
        /// </summary>
        public void Add(T item, int uses)
        {
            if (usages.ContainsKey(item))
            {
                usages[item] = uses;
            }
            else
            {
                usages.Add(item, uses);
            }
        }

        public void Reset()
        {
            usages.Clear();
        }

        /// <summary>
        /// Builds a new list of item and count pairs, so later changes to the counter do not show
        /// up in it; order follows dictionary enumeration.
        /// </summary>
        public IReadOnlyCollection<(T, int)> GetRaw()
        {
            List<(T, int)> asList = new List<(T, int)>();
            foreach (var entry in usages)
            {
                asList.Add((entry.Key, entry.Value));
            }
            return asList;
        }
    }
}
