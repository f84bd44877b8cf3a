/*
 * Brings a newly generated person up to the century's past progress. Each attribute receives as
 * many direct level increases as the century's matching attribute has gained over its base.
 * Initial skills are rolled from a producer. Skill progress is delegated to the injected
 * retro-training strategy, together with the century's expertise tracker.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.CharacterSuperstructure.Expertise;
using Vellezo.Cent.Levelable;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People.RetroactiveTraining
{
    public class RetroactiveProgressApplier
    {
        private IAttributeSetLevelable centuryAttributes;
        private ISkillSetLevelable centurySkills;
        private IGeneratedPersonRetroTraining personRetroTraining;

        public RetroactiveProgressApplier(IAttributeSetLevelable centuryAttributes, ISkillSetLevelable centurySkills, IGeneratedPersonRetroTraining personRetroTraining)
        {
            this.centuryAttributes = centuryAttributes;
            this.centurySkills = centurySkills;
            this.personRetroTraining = personRetroTraining;
        }

        /// <summary>
        /// Covers nine attributes one by one; an attribute not listed here gets no retroactive
        /// progress.
        /// </summary>
        public void ApplyProgressToAttributes(IAttributeSetLevelable legionaryAttributes)
        {
            ApplyProgressAttribute(legionaryAttributes.LevelableStrength, centuryAttributes.LevelableStrength);
            ApplyProgressAttribute(legionaryAttributes.LevelableConstitution, centuryAttributes.LevelableConstitution);
            ApplyProgressAttribute(legionaryAttributes.LevelableEndurance, centuryAttributes.LevelableEndurance);
            ApplyProgressAttribute(legionaryAttributes.LevelableQuickness, centuryAttributes.LevelableQuickness);
            ApplyProgressAttribute(legionaryAttributes.LevelableCoordination, centuryAttributes.LevelableCoordination);
            ApplyProgressAttribute(legionaryAttributes.LevelableCharisma, centuryAttributes.LevelableCharisma);
            ApplyProgressAttribute(legionaryAttributes.LevelableAwareness, centuryAttributes.LevelableAwareness);
            ApplyProgressAttribute(legionaryAttributes.LevelableIntellect, centuryAttributes.LevelableIntellect);
            ApplyProgressAttribute(legionaryAttributes.LevelableBravery, centuryAttributes.LevelableBravery);

        }

        /// <summary>
        /// Rolls in the fixed order discipline, javelin, shield, sword, and passes the values to
        /// the skill set constructor in that same order.
        /// </summary>
        public IReadableLegionarySkillSet ProduceInitialCurrentSkills(IPersonGenerationInitialSkillsProducer initialSkillsProducer)
        {
            int discipline = initialSkillsProducer.ProduceDiscipline();
            int javelin = initialSkillsProducer.ProduceJavelin();
            int shield = initialSkillsProducer.ProduceShield();
            int sword = initialSkillsProducer.ProduceSword();

            return new ModifiableLegionarySkillSet(discipline, javelin, shield, sword);
        }

        /// <summary>
        /// With the null strategy this changes nothing.
        /// </summary>
        public void ApplyProgressToSkills(ISkillSetLevelable personSkills, ExpertiseTrackerTroop centuryExpertise)
        {
            personRetroTraining.SimulatePreviousTraining(personSkills, centuryExpertise);
        }

        /// <summary>
        /// Advances are the century's current level minus its base. For example, level 7 over base
        /// 4 gives 3 direct increases to the person's attribute. A result of 0 or below skips the
        /// loop, so nothing is ever lowered.
        /// </summary>
        private void ApplyProgressAttribute(ILevelableAttribute legionaryAttribute, ILevelableAttribute centuryAttribute)
        {
            int totalAdvances = centuryAttribute.GetLevel() - centuryAttribute.BaseValue;
            for (int i = 0; i < totalAdvances; i++)
            {
                legionaryAttribute.IncreaseLevelDirectly();
            }
        }
    }
}
