/*
 * Immutable pairing of an integer value with an integer weight. Neither number is interpreted or
 * validated here.
 */
namespace Vellezo.Cent.Common.General
{
    public struct WeightedValue
    {
        public int Value { get { return value; } }
        public int Weight { get { return weight; } }


        public WeightedValue(int value, int weight)
        {
            this.value = value;
            this.weight = weight;
        }

        private readonly int value;
        private readonly int weight;
    }
}
