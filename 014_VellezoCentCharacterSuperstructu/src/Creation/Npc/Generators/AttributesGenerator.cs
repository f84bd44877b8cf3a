/*
 * Builds pools of candidate values for all nine attributes around an average attribute set. For
 * each attribute it takes that attribute's ValueGeneratorData and asks a ValueGeneratorFactory for
 * a generator. It then asks that generator for values based on the matching field of the average
 * set. The nine pools are packed into an AttributeValuesContainer, which a distributor later
 * splits into individual sets. Attributes with no generator data get the average repeated.
 */
using Vellezo.Cent.Characters.Attributes;
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Npc.Generators
{
    public class AttributesGenerator
    {
        /// <summary>
        /// Source of the per-attribute generator settings; a null entry here makes the factory fall
        /// back to its null generator.
        /// </summary>
        private IAttributesGeneratorData attributesGeneratorData;

        public AttributesGenerator(IAttributesGeneratorData attributesGeneratorData)
        {
            this.attributesGeneratorData = attributesGeneratorData;
        }

        /// <summary>
        /// Every pool is meant to hold elementsToGenerate values, the same count the distributor
        /// later indexes by.
        /// </summary>
        public AttributeValuesContainer GenerateAttributes(IAttributeSet averageAttributes, int elementsToGenerate)
        {
            // One factory per call, shared by all nine attributes. Attributes that point at the
            // same ValueGeneratorData asset reuse one cached generator, and the cache is dropped
            // when the call ends.
            var generatorFactory = new ValueGeneratorFactory(elementsToGenerate);
            var strengthValues = GenerateAttribute(generatorFactory, attributesGeneratorData.StrengthGeneratorData, averageAttributes.Strength);
            var enduranceValues = GenerateAttribute(generatorFactory, attributesGeneratorData.EnduranceGeneratorData, averageAttributes.Endurance);
            var constitutionValues = GenerateAttribute(generatorFactory, attributesGeneratorData.ConstitutionGeneratorData, averageAttributes.Constitution);
            var quicknessValues = GenerateAttribute(generatorFactory, attributesGeneratorData.QuicknessGeneratorData, averageAttributes.Quickness);
            var coordinationValues = GenerateAttribute(generatorFactory, attributesGeneratorData.CoordinationGeneratorData, averageAttributes.Coordination);
            var charismaValues = GenerateAttribute(generatorFactory, attributesGeneratorData.CharismaGeneratorData, averageAttributes.Charisma);
            var awarenessValues = GenerateAttribute(generatorFactory, attributesGeneratorData.AwarenessGeneratorData, averageAttributes.Awareness);
            var intellectValues = GenerateAttribute(generatorFactory, attributesGeneratorData.IntellectGeneratorData, averageAttributes.Intellect);
            var braveryValues = GenerateAttribute(generatorFactory, attributesGeneratorData.BraveryGeneratorData, averageAttributes.Bravery);
            return new AttributeValuesContainer(
                strengthValues,
                enduranceValues,
                constitutionValues,
                quicknessValues,
                coordinationValues,
                charismaValues,
                awarenessValues,
                intellectValues,
                braveryValues);
        }

        /// <summary>
        /// With null data, average 10 and five elements, the factory's null generator yields 10,
        /// 10, 10, 10, 10.
        /// </summary>
        private IEnumerable<int> GenerateAttribute(ValueGeneratorFactory factory, ValueGeneratorData data, int averageAttribute)
        {
            return factory.MakeGenerator(data).GenerateValues(averageAttribute);
        }
    }
}
