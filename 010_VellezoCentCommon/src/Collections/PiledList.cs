/*
 * A stack with a fixed default item that stands for emptiness: the default is never pushed, and
 * popping an empty pile returns it instead of failing.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.Common.Collections
{
    public class PiledList<T> where T : class
    {
        private List<T> items;
        private T defaultItem;

        public PiledList(T defaultItem)
        {
            this.items = new List<T>();
            this.defaultItem = defaultItem;
        }

        public void PushIfNotDefault(T item)
        {
            // The operator compares references, since T is only constrained to class, so an equal
            // but distinct object is still pushed.
            if (item != this.defaultItem)
            {
                this.items.Add(item);
            }
        }

        public T PopOrDefault()
        {
            if (this.items.Count > 0)
            {
                // The top of the pile is the last list element; after pushing A then B, pops
                // return B, then A, then the default.
                return this.ReturnElementAt(this.items.Count - 1);
            }
            else
            {
                return this.defaultItem;
            }
        }

        public bool Remove(T item)
        {
            // Takes out the first match from the bottom up, wherever it sits, using the list's
            // default equality, and reports whether one was found.
            return this.items.Remove(item);
        }

        private T ReturnElementAt(int index)
        {
            T retVal = items[index];
            items.RemoveAt(index);
            return retVal;
        }
    }
}
