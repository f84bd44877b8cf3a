/*
 * Small item helpers: one clamps an integer to a minimum, and the other copies item ids into a new
 * list in the collection's enumeration order, keeping duplicates.
 */
using System.Collections.Generic;

using UnityEngine;

namespace Vellezo.Cent.Items.Utils
{
    public static class ItemUtils
    {
        public static int AtLeast(int actualValue, int minimum)
        {
            return Mathf.Max(actualValue, minimum);
        }

        public static IReadOnlyCollection<string> ExtractIds(IReadOnlyCollection<IItem> items)
        {
            List<string> ids = new List<string>();
            foreach (var item in items)
            {
                ids.Add(item.ItemId);
            }
            return ids;
        }
    }
}
