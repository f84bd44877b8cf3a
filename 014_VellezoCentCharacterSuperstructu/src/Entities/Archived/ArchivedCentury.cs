/*
 * A read-only snapshot of one archived century: id, affiliation, attribute and skill sets, size,
 * and two rosters of legionaries split into survivors and fallen. Every field is assigned once in
 * the constructor and exposed only through a getter. ArchivedCenturiesModel finds centuries by Id
 * and reads the rosters. ArchivedCenturyRecord converts this class into its serializable form.
 */
using System.Collections.Generic;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Archived
{
    public class ArchivedCentury
    {
        /// <summary>
        /// Key used by ArchivedCenturiesModel to select a century and to order the selector,
        /// highest first.
        /// </summary>
        private int id;
        private IAttributeSet attributes;
        private ISkillSet skills;
        private ICenturySkillSet centurySkills;
        private CenturySizePlain size;
        private CenturyAffiliation affiliation;
        /// <summary>
        /// Survivors holding a principalis rank fill the staff slots in the viewer; the rest are
        /// listed as notable individuals.
        /// </summary>
        private IReadOnlyCollection<ArchivedLegionary> survivingLegionaries;
        /// <summary>
        /// Passed on as a whole to the fallen-people controller when that list is opened.
        /// </summary>
        private IReadOnlyCollection<ArchivedLegionary> fallenLegionaries;

        public ArchivedCentury(int id, IAttributeSet attributes, ISkillSet skills, ICenturySkillSet centurySkills,
            CenturySizePlain size, CenturyAffiliation affiliation,
            IReadOnlyCollection<ArchivedLegionary> survivingLegionaries, IReadOnlyCollection<ArchivedLegionary> fallenLegionaries)
        {
            this.id = id;
            this.attributes = attributes;
            this.skills = skills;
            this.centurySkills = centurySkills;
            this.size = size;
            this.affiliation = affiliation;
            this.survivingLegionaries = survivingLegionaries;
            this.fallenLegionaries = fallenLegionaries;
        }

        public int Id { get => id; }
        public IAttributeSet Attributes { get => attributes; }
        public ISkillSet Skills { get => skills; }
        public ICenturySkillSet CenturySkills { get => centurySkills; }
        public CenturySizePlain Size { get => size; }
        public CenturyAffiliation Affiliation { get => affiliation; }
        public IReadOnlyCollection<ArchivedLegionary> SurvivingLegionaries { get => survivingLegionaries; }
        public IReadOnlyCollection<ArchivedLegionary> FallenLegionaries { get => fallenLegionaries; }
    }
}
