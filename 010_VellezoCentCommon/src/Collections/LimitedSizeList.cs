/*
 * Keeps at most maxSize items in insertion order, evicting the oldest one when full and announcing
 * each eviction through ItemRemoved; reading goes through Count, Contains and enumeration only.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Vellezo.Cent.Common.Collections
{
    public class LimitedSizeList<T> : IReadOnlyCollection<T>
    {
        private readonly int maxSize;
        private LinkedList<T> innerList;

        public event EventHandler<T> ItemRemoved;

        public int Count => innerList.Count;

        public LimitedSizeList(int maxSize)
        {
            innerList = new LinkedList<T>();
            this.maxSize = maxSize;
        }

        public void Add(T item)
        {
            // Eviction happens before appending, so with maxSize 3 holding a, b, c, adding d
            // removes a, raises ItemRemoved with a, and leaves b, c, d.
            if (innerList.Count >= maxSize)
            {
                var removedItem = innerList.First.Value;
                innerList.RemoveFirst();
                ItemRemoved?.Invoke(this, removedItem);
            }
            innerList.AddLast(item);
        }

        /// <summary>
        /// Drops every item without raising ItemRemoved for any of them.
        /// </summary>
        public void Clear()
        {
            innerList.Clear();
        }

        public bool Contains(T item)
        {
            return innerList.Contains(item);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return innerList.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
