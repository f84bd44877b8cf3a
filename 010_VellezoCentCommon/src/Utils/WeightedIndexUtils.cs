/*
 * Builds an index-to-weight lookup from WeightedIndex entries and reads weights back from it. An
 * index with no entry counts as weight 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Assets.Scripts.Common.General;
using UnityEngine;

namespace Vellezo.Cent.Common.Utils
{
    public static class WeightedIndexUtils
    {
        public static Dictionary<int, int> MakeDictionary(IReadOnlyCollection<WeightedIndex> collection)
        {
            Dictionary<int, int> formatDictionary = new Dictionary<int, int>();
            foreach(WeightedIndex f in collection)
            {
                // With duplicate indices the first entry wins: (2, 5) followed by (2, 9) maps 2 to
                // 5.
                if (!formatDictionary.ContainsKey(f.Index))
                {
                    formatDictionary.Add(f.Index, f.Weight);
                }
            }
            return formatDictionary;
        }

        public static int GetWeight(int index, IDictionary<int, int> dictWeights)
        {
            if (dictWeights.ContainsKey(index))
            {
                return dictWeights[index];
            }
            return 0;
        }
    }
}
