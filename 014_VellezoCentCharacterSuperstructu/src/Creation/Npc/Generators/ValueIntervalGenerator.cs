/*
 * Produces values spread over a fixed offset range around an average. The range is [ValueMin,
 * ValueMax], and its size is derived from a portion of the full set. Whole passes add every offset
 * once. Any remainder is drawn in pairs: a random offset from the still-available list, then the
 * offset at the mirrored index. Both are then removed from the list. This keeps each pair centred
 * on the list's middle.
 */
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Common.Utils;
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Npc.Generators
{
    public class ValueIntervalGenerator
    {
        private readonly IValueIntervalGeneratorData data;
        /// <summary>
        /// Number of values this interval contributes to the set: fullSetSize times Portion, passed
        /// through MathHelper.AccurateFloor.
        /// </summary>
        private readonly int quantityForInterval;

        public ValueIntervalGenerator(IValueIntervalGeneratorData data, int fullSetSize)
        {
            this.data = data;
            quantityForInterval = MathHelper.AccurateFloor(fullSetSize * data.Portion);
        }

        public int QuantityForInterval => quantityForInterval;

        public IEnumerable<int> Generate(int quantity, int averageValue)
        {
            var randomNumbers = new List<int>();
            // Number of distinct offsets in the range; for example, -2 to 2 gives 5.
            int sameValueInterval = data.ValueMax + 1 - data.ValueMin;
            // Each full pass adds every offset once, so large quantities are spread evenly before
            // any random picks.
            while (quantity >= sameValueInterval)
            {
                for (var i = data.ValueMin; i <= data.ValueMax; i++)
                {
                    randomNumbers.Add(averageValue + i);
                }

                quantity -= sameValueInterval;
            }

            var siblingValueIndex = -1;
            var previousRandomValue = -1;
            // Offsets that can still be drawn for the remainder; draws remove values so pairs do
            // not repeat.
            var availableValues = Enumerable.Range(data.ValueMin, data.ValueMax + 1 - data.ValueMin).ToList();
            for (; quantity > 0; quantity--)
            {
                var rng = RandomLocator.RandomGenerator;
                // When a sibling is pending, this step completes the pair begun on the previous
                // iteration.
                if (siblingValueIndex > -1)
                {
                    // Mirrored index: with five offsets, a roll of 1 pairs with index 3, so -1
                    // pairs with 1. A roll on the middle index pairs the value with itself.
                    var randomIndex = availableValues.Count - 1 - siblingValueIndex;
                    var randomSibling = availableValues[randomIndex];
                    randomNumbers.Add(averageValue + randomSibling);
                    // Removal happens only after a pair is complete. An odd remainder leaves its
                    // last draw in the list, unpaired.
                    availableValues.Remove(previousRandomValue);
                    availableValues.Remove(randomSibling);

                    // reset values
                    siblingValueIndex = -1;
                }
                else
                {
                    // Draws the first member of a pair from the offsets still available.
                    var randomIndex = rng.RollInterval(0, availableValues.Count - 1);
                    previousRandomValue = availableValues[randomIndex];
                    randomNumbers.Add(averageValue + previousRandomValue);
                    siblingValueIndex = randomIndex;
                }
            }

            return randomNumbers;
        }

        /// <summary>
        /// Uses the count fixed at construction; ValueGenerator calls this for each interval.
        /// </summary>
        public IEnumerable<int> Generate(int averageValue)
        {
            return Generate(quantityForInterval, averageValue);
        }
    }
}
