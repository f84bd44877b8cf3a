/*
 * Builds levelable attribute, skill and century-skill sets, either fresh from base values or
 * restored from saved record sets. The constructor creates one LevelableAbilityFactory from the
 * progression data and shares it among the three set factories, so every ability made here reads
 * the same progression tables. Each Make method only forwards to the matching factory, with a
 * fresh overload and a restore overload for each kind of set.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;

namespace Vellezo.Cent.Characters.Abilities {
	public class LevelableAbilitiesMaker {
        private AttributeSetLevelableFactory attributesFactory;
        private SkillSetLevelableFactory skillsFactory;
        private CenturySkillSetLevelableFactory centurySkillsFactory;

        public LevelableAbilitiesMaker(IAbilitiesProgressionData progressionData,
                                       ISecondarySkillCalculator secondarySkillCalculator) {
            var abilityFactory = new LevelableAbilityFactory(progressionData);
            attributesFactory = new AttributeSetLevelableFactory(abilityFactory);
            // Only the skill set factory also receives the secondary-skill calculator.
            skillsFactory = new SkillSetLevelableFactory(abilityFactory, secondarySkillCalculator);
            centurySkillsFactory = new CenturySkillSetLevelableFactory(abilityFactory);
        }

		public IAttributeSetLevelable MakeAttributes(IAttributeSet baseValues) {
            return attributesFactory.MakeAttributeSet(baseValues);
		}

        /// <summary>
        /// Restore overload: takes the record set that LevelableAttributeRecordSet produces from
        /// live attributes, instead of plain base values.
        /// </summary>
        public IAttributeSetLevelable MakeAttributes(LevelableAttributeRecordSet attributeRecords) {
            return attributesFactory.MakeAttributeSet(attributeRecords);
        }

		/// <summary>
		/// Starting values and potential values are passed through unchanged as two separate sets.
		/// </summary>
		public ISkillSetLevelable MakeSkills(IReadableLegionarySkillSet initialSkills, IReadableLegionarySkillSet potentialSkills) {
            return skillsFactory.MakeSkillSet(initialSkills, potentialSkills);
		}

        public ISkillSetLevelable MakeSkills(LevelableSkillRecordSet skillRecords) {
            return skillsFactory.MakeSkillSet(skillRecords);
        }

		public ICenturySkillSetLevelable MakeCenturySkills(ICenturySkillSet initialSkills, ICenturySkillSet potentialSkills) {
            return centurySkillsFactory.MakeSkillSet(initialSkills, potentialSkills);
		}

        public ICenturySkillSetLevelable MakeCenturySkills(LevelableCenturySkillRecordSet centurySkillRecords) {
            return centurySkillsFactory.MakeSkillSet(centurySkillRecords);
        }
	}
}
