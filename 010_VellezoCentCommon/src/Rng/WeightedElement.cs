/*
 * Immutable pair of an element and its float weight, set once by the constructor; nothing here
 * validates the weight or uses it to choose an element.
 */
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Common.Rng
{
    public class WeightedElement<T>
    {
        private readonly T element;
        private readonly float weight;

        public WeightedElement(T element, float weight)
        {
            this.element = element;
            this.weight = weight;
        }

        public T Element
        {
            get
            {
                return element;
            }
        }

        public float Weight
        {
            get
            {
                return weight;
            }
        }
    }
}
