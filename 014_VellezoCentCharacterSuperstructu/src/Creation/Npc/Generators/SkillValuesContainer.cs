/*
 * Holds the eight per-skill value pools that SkillsGenerator produces and SkillDistributorCluster
 * reads. The constructor stores each sequence reference as it is passed, without copying or
 * enumerating it, and the properties return those same references. The distributor sorts six of
 * these pools and reorders the other two whole.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Npc.Generators
{
    public class SkillValuesContainer
    {
        /// <summary>
        /// Readonly only fixes which sequence each field refers to; the sequence's contents are not
        /// copied.
        /// </summary>
        private readonly IEnumerable<int> axeMaceValues;
        private readonly IEnumerable<int> longSwordValues;
        private readonly IEnumerable<int> polearmValues;
        private readonly IEnumerable<int> shortSwordValues;
        private readonly IEnumerable<int> unarmedValues;
        private readonly IEnumerable<int> shieldValues;
        private readonly IEnumerable<int> javelinValues;
        private readonly IEnumerable<int> disciplineValues;

        /// <summary>
        /// The parameter order here (axe/mace first) differs from the ModifiableEnemySkillSet
        /// order. Because all parameters are IEnumerable&lt;int&gt;, two swapped arguments compile
        /// silently.
        /// </summary>
        public SkillValuesContainer(
            IEnumerable<int> axeMaceValues,
            IEnumerable<int> longSwordValues,
            IEnumerable<int> polearmValues,
            IEnumerable<int> shortSwordValues,
            IEnumerable<int> unarmedValues,
            IEnumerable<int> shieldValues,
            IEnumerable<int> javelinValues,
            IEnumerable<int> disciplineValues)
        {
            this.axeMaceValues = axeMaceValues;
            this.longSwordValues = longSwordValues;
            this.polearmValues = polearmValues;
            this.shortSwordValues = shortSwordValues;
            this.unarmedValues = unarmedValues;
            this.shieldValues = shieldValues;
            this.javelinValues = javelinValues;
            this.disciplineValues = disciplineValues;
        }

        /// <summary>
        /// Each property returns the stored reference, so callers enumerate the original sequence.
        /// </summary>
        public IEnumerable<int> AxeMaceValues => axeMaceValues;
        public IEnumerable<int> LongSwordValues => longSwordValues;
        public IEnumerable<int> PolearmValues => polearmValues;
        public IEnumerable<int> ShortSwordValues => shortSwordValues;
        public IEnumerable<int> UnarmedValues => unarmedValues;
        public IEnumerable<int> ShieldValues => shieldValues;
        public IEnumerable<int> JavelinValues => javelinValues;
        public IEnumerable<int> DisciplineValues => disciplineValues;
    }
}
