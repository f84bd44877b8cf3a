/*
 * Hands out consecutive slices of a sequence, up to batchSize items per call. It keeps the read
 * position between calls, so callers can loop while HasBatch is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.Common.General
{
    /// <summary>
    /// Allows taking batches of a certain size out of an enumeration.
    /// </summary>
    public class BatchExtractor<T>
    {
        public bool HasBatch { get { return nextClusterSize > 0; } }

        public BatchExtractor(IEnumerable<T> collection, int batchSize)
        {
            this.collection = collection;
            this.batchSize = batchSize;

            nextClusterSize = batchSize;
            currentIndex = 0;
        }


        public IEnumerable<T> GetNextBatch()
        {
            if (!this.HasBatch)
            {
                return Enumerable.Empty<T>();
            }

            // The batch is a deferred Skip/Take query over the stored collection, so it reflects
            // the collection's contents at the time the caller enumerates it.
            IEnumerable<T> batch = collection.Skip(currentIndex)
                                             .Take(nextClusterSize);

            currentIndex += nextClusterSize;
            // The next batch size is the smaller of batchSize and what remains. With 7 items and
            // batchSize 3 the sizes go 3, 3, 1, then 0, which turns HasBatch false.
            nextClusterSize = Mathf.Min(batchSize, collection.Count() - currentIndex);

            return batch;
        }


        private int batchSize;
        private IEnumerable<T> collection;
        private int currentIndex;
        private int nextClusterSize;
    }
}
