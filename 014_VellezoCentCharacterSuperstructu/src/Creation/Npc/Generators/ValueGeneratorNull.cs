/*
 * Fallback generator that returns the average value repeated a fixed number of times, with no
 * spread.
 */
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Npc.Generators
{
    public class ValueGeneratorNull : IValueGenerator
    {
        private int quantity;

        public ValueGeneratorNull(int quantityToGenerate)
        {
            quantity = quantityToGenerate;
        }

        public IEnumerable<int> GenerateValues(int averageValue)
        {
            // For example, average 7 with quantity 3 yields 7, 7, 7.
            return Enumerable.Repeat(averageValue, quantity);
        }
    }
}
