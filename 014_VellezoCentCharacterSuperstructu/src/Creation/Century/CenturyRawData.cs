/*
 * Gathers a century's unit size, identity, average attributes, average skills and century skills
 * into one object with read-only fields. It can be filled from a CenturyCreationSelection or from
 * each part given separately. Nothing in the class changes after construction, and the selected
 * optio candidate is not part of it.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century
{
    public class CenturyRawData
    {
        private readonly int unitSize;
        private readonly CenturyIdentity identity;
        private readonly IAttributeSet averageAttributes;
        private readonly IReadableLegionarySkillSet averageSkillsInitial;
        private readonly IReadableLegionarySkillSet averageSkillsPotential;
        private readonly ICenturySkillSet centurySkillsInitial;
        private readonly ICenturySkillSet centurySkillsPotential;

        /// <summary>
        /// Reads each selection property once. The unit size is an int copy, so a later SetUnitSize
        /// on the selection leaves this UnitSize unchanged, while identity and abilities are
        /// whatever the selection returned at that moment.
        /// </summary>
        public CenturyRawData(CenturyCreationSelection centuryCreationData)
        {
            unitSize = centuryCreationData.UnitSize;
            identity = centuryCreationData.Identity;

            averageAttributes = centuryCreationData.AverageAttributes;
            averageSkillsInitial = centuryCreationData.AverageSkillsInitial;
            averageSkillsPotential = centuryCreationData.AverageSkillsPotential;
            centurySkillsInitial = centuryCreationData.CenturySkillsInitial;
            centurySkillsPotential = centuryCreationData.CenturySkillsPotential;
        }

        /// <summary>
        /// Takes each part directly and checks none of them, so a null is stored as given.
        /// </summary>
        public CenturyRawData(int unitSize, CenturyIdentity identity, IAttributeSet averageAttributes,
            IReadableLegionarySkillSet averageSkillsInitial, IReadableLegionarySkillSet averageSkillsPotential,
            ICenturySkillSet centurySkillsInitial, ICenturySkillSet centurySkillsPotential)
        {
            this.unitSize = unitSize;
            this.identity = identity;

            this.averageAttributes = averageAttributes;
            this.averageSkillsInitial = averageSkillsInitial;
            this.averageSkillsPotential = averageSkillsPotential;
            this.centurySkillsInitial = centurySkillsInitial;
            this.centurySkillsPotential = centurySkillsPotential;
        }

        public int UnitSize => unitSize;
        public CenturyIdentity Identity => identity;
        public IAttributeSet AverageAttributes => averageAttributes;
        public IReadableLegionarySkillSet AverageSkillsInitial => averageSkillsInitial;
        public IReadableLegionarySkillSet AverageSkillsPotential => averageSkillsPotential;
        public ICenturySkillSet CenturySkillsInitial => centurySkillsInitial;
        public ICenturySkillSet CenturySkillsPotential => centurySkillsPotential;
    }
}
