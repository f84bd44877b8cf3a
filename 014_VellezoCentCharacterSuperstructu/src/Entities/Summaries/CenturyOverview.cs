/*
 * Summarises a century for display. The constructor calls each CenturyAccessor getter once and
 * keeps the results in readonly fields, and the properties return them unchanged.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Characters.Traits;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Summaries {
    public class CenturyOverview {
        private readonly MilitaryUnit unit;

        private readonly IAttributeSetLevelable attributesLevelable;
        private readonly ISkillSetLevelable skillsLevelable;
        private readonly ICenturySkillSetLevelable centurySkillsLevelable;

        private readonly Stability moraleStability;

        private readonly CenturySize centurySize;

        /// <summary>
        /// Cohort and legion are kept as the strings the accessor returns.
        /// </summary>
        private readonly string cohort;
        private readonly string legion;

        /// <summary>
        /// Nothing is read from the accessor after this constructor. If the unit, size, cohort or
        /// legion is later replaced, a new overview is needed to show the change.
        /// </summary>
        public CenturyOverview(CenturyAccessor accessor) {
            unit = accessor.GetUnit();
            attributesLevelable = accessor.GetAttributesLevelable();
            skillsLevelable = accessor.GetSkillsLevelable();
            centurySkillsLevelable = accessor.GetCenturySpecificSkillsLevelable();
            moraleStability = accessor.GetMoraleStability();
            centurySize = accessor.GetSize();
            cohort = accessor.GetCohort();
            legion = accessor.GetLegion();
        }

        public MilitaryUnit Unit => unit;
        public IAttributeSetLevelable AttributesLevelable => attributesLevelable;
        public ISkillSetLevelable SkillsLevelable => skillsLevelable;
        public ICenturySkillSetLevelable CenturySkillsLevelable => centurySkillsLevelable;
        public Stability MoraleStability => moraleStability;
        public CenturySize CenturySize => centurySize;
        public string Cohort => cohort;
        public string Legion => legion;
    }
}
