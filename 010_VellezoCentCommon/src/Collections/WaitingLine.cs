/*
 * Holds elements for a number of Reap calls: each added element gets the line's default delay, and
 * each Reap counts every waiting element down once, then returns and removes those that reached
 * zero.
 */
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.Common.Collections
{
    public class WaitingLine<T> where T : class
    {
        private List<WaitingElement<T>> waitingElements;
        private int defaultDelay;

        public WaitingLine(int defaultDelay)
        {
            this.defaultDelay = defaultDelay;
            this.waitingElements = new List<WaitingElement<T>>();
        }

        public bool IsEmpty => waitingElements.Count == 0;

        public void AddElement(T element)
        {
            this.waitingElements.Add(new WaitingElement<T>(this.defaultDelay, element));
        }

        public IReadOnlyCollection<T> Reap()
        {
            List<T> readyElements = new List<T>();
            foreach (var we in this.waitingElements)
            {
                // Counting down comes before the check, so with default delay 2 an element comes
                // out on the second Reap, while a delay of 0 or 1 releases it on the next one.
                we.ReduceDelay();
                if (we.HasFinishedWaiting)
                {
                    readyElements.Add(we.Element);
                }
            }

            // Removal runs after the first loop because changing the list during its foreach would
            // throw; each ready element removes the first entry holding the same reference.
            foreach (var readyElement in readyElements)
            {
                this.waitingElements.Remove(this.waitingElements.First(we => we.Element == readyElement));
            }

            return readyElements;
        }
    }
}
