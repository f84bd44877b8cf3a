/*
 * Pairs an element with a countdown that cannot go below zero, and reports finished once the
 * countdown is at zero.
 */
using UnityEngine;

namespace Vellezo.Cent.Common.Collections
{
    public class WaitingElement<T> where T : class
    {
        private int delay;
        private T element;

        public WaitingElement(int delay, T element)
        {
            this.Delay = delay;
            this.element = element;
        }

        public T Element => this.element;
        public bool HasFinishedWaiting => this.delay == 0;

        private int Delay
        {
            get
            {
                return this.delay;
            }
            set
            {
                // The clamp makes a negative start delay behave as zero and keeps further
                // reductions at zero instead of going negative.
                this.delay = Mathf.Max(value, 0);
            }
        }

        public void ReduceDelay()
        {
            Delay--;
        }
    }
}
