/*
 * Turns pools of attribute values into a list of attribute sets. Each of the nine attribute pools
 * is passed separately through EnumerableShuffler.Shuffle and materialized into a list. Set i is
 * then built from the i-th entry of every list, so how one attribute is reordered has no bearing
 * on the others. The constructor fixes how many sets are built, and every pool must hold at least
 * that many values.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Common.Rng;
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Npc.Generators
{
    public class AttributeDistributorPlain : IAttributeDistributor
    {
        /// <summary>
        /// Number of attribute sets to build; each pool needs at least this many values, or
        /// indexing past a list's end throws ArgumentOutOfRangeException.
        /// </summary>
        private int elementsCreated;

        public AttributeDistributorPlain(int elementsCreated)
        {
            this.elementsCreated = elementsCreated;
        }

        public List<IAttributeSet> DistributeValues(AttributeValuesContainer valuesToDistribute)
        {
            var strengthValues = ShuffleAttribute(valuesToDistribute.StrengthValues);
            var constitutionValues = ShuffleAttribute(valuesToDistribute.ConstitutionValues);
            var enduranceValues = ShuffleAttribute(valuesToDistribute.EnduranceValues);
            var quicknessValues = ShuffleAttribute(valuesToDistribute.QuicknessValues);
            var coordinationValues = ShuffleAttribute(valuesToDistribute.CoordinationValues);
            var charismaValues = ShuffleAttribute(valuesToDistribute.CharismaValues);
            var intellectValues = ShuffleAttribute(valuesToDistribute.IntellectValues);
            var awarenessValues = ShuffleAttribute(valuesToDistribute.AwarenessValues);
            var braveryValues = ShuffleAttribute(valuesToDistribute.BraveryValues);

            var attributeSets = new List<IAttributeSet>();
            for (var i = 0; i < elementsCreated; i++)
            {
                // The arguments follow the constructor's order (awareness first, strength last),
                // not the order the pools were reordered in. All of them are ints, so swapping two
                // still compiles.
                var attributeSet = new ModifiableAttributeSet(
                    awarenessValues[i],
                    braveryValues[i],
                    charismaValues[i],
                    constitutionValues[i],
                    coordinationValues[i],
                    enduranceValues[i],
                    intellectValues[i],
                    quicknessValues[i],
                    strengthValues[i]);
                attributeSets.Add(attributeSet);
            }

            return attributeSets;
        }

        /// <summary>
        /// Materializes the reordered sequence into a List so the loop above can index it by
        /// position.
        /// </summary>
        private List<int> ShuffleAttribute(IEnumerable<int> attributeValues)
        {
            return new List<int>(EnumerableShuffler<int>.Shuffle(attributeValues));
        }
    }
}
