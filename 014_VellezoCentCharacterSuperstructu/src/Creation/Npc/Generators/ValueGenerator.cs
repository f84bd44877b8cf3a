/*
 * Builds one pool of values around an average by letting each interval generator add its own
 * share. Whatever the interval shares leave uncovered of the target quantity is filled by the
 * default interval. For example, a quantity of 10 with interval shares of 2 and 5 leaves 3
 * leftovers for the default interval.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Npc.Generators
{
    public class ValueGenerator : IValueGenerator
    {
        private readonly IEnumerable<ValueIntervalGenerator> valueIntervalGenerators;
        private readonly ValueIntervalGenerator defaultIntervalGenerator;
        /// <summary>
        /// Target size of the pool; interval shares are subtracted from it to find the leftovers.
        /// </summary>
        private int quantity;

        public ValueGenerator(IEnumerable<ValueIntervalGenerator> valueIntervalGenerators, ValueIntervalGenerator defaultIntervalGenerator, int quantityToGenerate)
        {
            this.valueIntervalGenerators = valueIntervalGenerators;
            this.defaultIntervalGenerator = defaultIntervalGenerator;
            quantity = quantityToGenerate;
        }

        public IEnumerable<int> GenerateValues(int averageValue)
        {
            var generatedValues = new List<int>();
            // Running count of values still missing. It can go negative if the interval shares add
            // up to more than the quantity.
            var countToGenerate = quantity;
            foreach (var intervalGenerator in valueIntervalGenerators)
            {
                var generatedValuesInInterval = intervalGenerator.Generate(averageValue);
                generatedValues.AddRange(generatedValuesInInterval);
                // Subtracts the planned share, which is the same count Generate(averageValue) was
                // asked to produce.
                countToGenerate -= intervalGenerator.QuantityForInterval;
            }

            // A zero or negative count adds nothing, so the pool then holds exactly the interval
            // outputs.
            if (countToGenerate > 0)
            {
                var generatedLeftovers = AssignLeftovers(countToGenerate, averageValue);
                generatedValues.AddRange(generatedLeftovers);
            }

            return generatedValues;
        }

        /// <summary>
        /// Leftovers use the default interval's offset range with an explicit count instead of its
        /// own portion.
        /// </summary>
        private IEnumerable<int> AssignLeftovers(int leftovers, int averageValue)
        {
            return defaultIntervalGenerator.Generate(leftovers, averageValue);
        }
    }
}
