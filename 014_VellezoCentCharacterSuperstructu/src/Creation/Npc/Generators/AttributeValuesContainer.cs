/*
 * Holds the nine per-attribute value pools that AttributesGenerator produces and
 * AttributeDistributorPlain reads. The constructor stores each sequence reference exactly as it is
 * passed, without copying or enumerating it. The read-only properties hand back the same
 * references. If a caller passes a lazily built sequence, every consumer that enumerates it runs
 * it again.
 */
using System.Collections;
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Npc.Generators
{
    public class AttributeValuesContainer
    {
        /// <summary>
        /// Readonly references: the pool a field points to is set once, but the sequence itself is
        /// not copied or frozen.
        /// </summary>
        private readonly IEnumerable<int> strengthValues;
        private readonly IEnumerable<int> enduranceValues;
        private readonly IEnumerable<int> constitutionValues;
        private readonly IEnumerable<int> quicknessValues;
        private readonly IEnumerable<int> coordinationValues;
        private readonly IEnumerable<int> charismaValues;
        private readonly IEnumerable<int> awarenessValues;
        private readonly IEnumerable<int> intellectValues;
        private readonly IEnumerable<int> braveryValues;

        /// <summary>
        /// The parameters are ordered strength, endurance, constitution, and so on. This differs
        /// from both the attribute-set constructor and the generator data, and since every
        /// parameter is an IEnumerable&lt;int&gt;, two swapped arguments compile without complaint.
        /// </summary>
        public AttributeValuesContainer(
            IEnumerable<int> strengthValues,
            IEnumerable<int> enduranceValues,
            IEnumerable<int> constitutionValues,
            IEnumerable<int> quicknessValues,
            IEnumerable<int> coordinationValues,
            IEnumerable<int> charismaValues,
            IEnumerable<int> awarenessValues,
            IEnumerable<int> intellectValues,
            IEnumerable<int> braveryValues)
        {
            this.strengthValues = strengthValues;
            this.enduranceValues = enduranceValues;
            this.constitutionValues = constitutionValues;
            this.quicknessValues = quicknessValues;
            this.coordinationValues = coordinationValues;
            this.charismaValues = charismaValues;
            this.awarenessValues = awarenessValues;
            this.intellectValues = intellectValues;
            this.braveryValues = braveryValues;
        }

        /// <summary>
        /// Each property returns the stored sequence, or null if null was passed in.
        /// </summary>
        public IEnumerable<int> StrengthValues => strengthValues;
        public IEnumerable<int> EnduranceValues => enduranceValues;
        public IEnumerable<int> ConstitutionValues => constitutionValues;
        public IEnumerable<int> QuicknessValues => quicknessValues;
        public IEnumerable<int> CoordinationValues => coordinationValues;
        public IEnumerable<int> CharismaValues => charismaValues;
        public IEnumerable<int> AwarenessValues => awarenessValues;
        public IEnumerable<int> IntellectValues => intellectValues;
        public IEnumerable<int> BraveryValues => braveryValues;
    }
}
