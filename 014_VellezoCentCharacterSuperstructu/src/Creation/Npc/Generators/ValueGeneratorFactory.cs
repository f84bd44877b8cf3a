/*
 * Creates IValueGenerator instances for a fixed set size and caches them by asset Id, so repeated
 * requests for the same data return the same generator. Null data gets a shared null generator
 * that repeats the average. For real data, the interval with the largest quantity becomes the
 * default that absorbs leftovers. With quantities 2, 5 and 5, the first of the two 5s is chosen.
 */
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Npc.Generators
{
    public class ValueGeneratorFactory
    {
        /// <summary>
        /// Cache keyed by ValueGeneratorData.Id; it is valid because every cached generator was
        /// built for the same elementsToGenerate.
        /// </summary>
        private Dictionary<int, IValueGenerator> generators;
        private int elementsToGenerate;
        private IValueGenerator nullGenerator;

        public ValueGeneratorFactory(int elementsToGenerate)
        {
            generators = new Dictionary<int, IValueGenerator>();
            this.elementsToGenerate = elementsToGenerate;
            nullGenerator = new ValueGeneratorNull(elementsToGenerate);
        }

        public IValueGenerator MakeGenerator(ValueGeneratorData generatorData)
        {
            // A missing data asset means "no spread", handled by repeating the average.
            if (generatorData == null)
                return nullGenerator;

            if (generators.ContainsKey(generatorData.Id))
                return generators[generatorData.Id];

            var intervalGenerators = new List<ValueIntervalGenerator>();
            foreach (var intervalGeneratorData in generatorData.ValueIntervalGenerators)
            {
                var intervalGenerator = new ValueIntervalGenerator(intervalGeneratorData, elementsToGenerate);
                intervalGenerators.Add(intervalGenerator);
            }

            // Max throws InvalidOperationException when the data lists no intervals, so each asset
            // needs at least one entry.
            var highestQuantity = intervalGenerators.Max(ig => ig.QuantityForInterval);
            var defaultIntervalGenerator = intervalGenerators.First(ig => ig.QuantityForInterval == highestQuantity);
            var generator = new ValueGenerator(intervalGenerators, defaultIntervalGenerator, elementsToGenerate);
            generators.Add(generatorData.Id, generator);
            return generator;
        }
    }
}
