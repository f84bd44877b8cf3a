/*
 * Summary statistics over the nine attribute values. The values are copied into a list when the
 * object is constructed, so later changes to the source set are not seen.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.Characters.Attributes {

    public class AttributesMath {

        private IEnumerable<int> attributeValues;

        public AttributesMath(IAttributeSet attributes) {
            this.attributeValues = new List<int> {
                attributes.Awareness,
                attributes.Bravery,
                attributes.Charisma,
                attributes.Constitution,
                attributes.Coordination,
                attributes.Endurance,
                attributes.Intellect,
                attributes.Quickness,
                attributes.Strength
            };
        }

        /// <summary>
        /// Floors the mean: values that sum to 95 give about 10.56, which is returned as 10.
        /// </summary>
        public int Average() => (int)Math.Floor(attributeValues.Average());

        /// <summary>
        /// The comparison is inclusive: a threshold of 10 counts a value of exactly 10.
        /// </summary>
        public int CountAtLeast(int threshold) => attributeValues.Where(a => a >= threshold).Count();

    }

}
