/*
 * Commits troop expertise allocations for sword, shield, javelin, discipline and bravery. For each
 * ability it raises the century-level skill or attribute one step at a time until it reaches the
 * allocated value. Each step is applied to every legionary in the century as well. After each
 * ability, it records that allocation's AbilityIncreasesCurrent in the troop tracker. The
 * allocation fields and the shared ability sets come from the ExpertiseAssignmentModel base.
 */
using System;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;

namespace Vellezo.Cent.CharacterSuperstructure.Expertise
{
    public class ExpertiseAssignmentModelTroop : ExpertiseAssignmentModel
    {
        private CenturyPersonSet centuryPeople;
        private ExpertiseTrackerTroop expertiseAvailableTracker;

        public ExpertiseAssignmentModelTroop(
            IAttributeSetLevelable attributes,
            ISkillSetLevelable skills,
            ExpertiseTrackerTroop expertiseAvailableTracker,
            ExpertiseCostCalculator costCalculator,
            IExpertiseReward reward,
            CenturyPersonSet centuryPeople
        )
            : base(attributes, skills, expertiseAvailableTracker, costCalculator, reward)
        {
            this.centuryPeople = centuryPeople;
            this.expertiseAvailableTracker = expertiseAvailableTracker;
        }

        /// <summary>
        /// Each ability is finalized and then written to the tracker before the next one starts.
        /// The tracker stores AbilityIncreasesCurrent, not the ability value. Each lambda raises,
        /// on a legionary's own skill set, the same skill that is raised on the shared set.
        /// </summary>
        public override void FinalizeAssignments()
        {
            FinalizeSkillAssignment(
                allocationSword,
                skills.LevelableShortSword,
                legionarySkills => legionarySkills.LevelableShortSword.IncreasePotential()
            );
            expertiseAvailableTracker.Sword = allocationSword.AbilityIncreasesCurrent;
            
            FinalizeSkillAssignment(
                allocationShield,
                skills.LevelableShield,
                legionarySkills => legionarySkills.LevelableShield.IncreasePotential()
            );
            expertiseAvailableTracker.Shield = allocationShield.AbilityIncreasesCurrent;
            
            FinalizeSkillAssignment(
                allocationJavelin,
                skills.LevelableJavelin,
                legionarySkills => legionarySkills.LevelableJavelin.IncreasePotential()
            );
            expertiseAvailableTracker.Javelin = allocationJavelin.AbilityIncreasesCurrent;
            
            FinalizeSkillAssignment(
                allocationDiscipline,
                skills.LevelableDiscipline,
                legionarySkills => legionarySkills.LevelableDiscipline.IncreasePotential()
            );
            expertiseAvailableTracker.Discipline = allocationDiscipline.AbilityIncreasesCurrent;
            
            // Bravery is an attribute, so its base value is raised rather than a potential as with
            // the skills.
            FinalizeAttributeAssignment(
                allocationBravery,
                attributes.LevelableBravery,
                legionaryAttributes => legionaryAttributes.LevelableBravery.IncreaseBase()
            );
            expertiseAvailableTracker.Bravery = allocationBravery.AbilityIncreasesCurrent;
        }

        protected void FinalizeSkillAssignment(
            ExpertiseAbilityAllocation skillAllocation,
            ILevelableSkill skill,
            Action<ISkillSetLevelable> personIncreaseSkill
        )
        {
            // Loops while the allocated value is above the current potential. Example: with
            // potential 3 and allocation 5 it runs twice, raising the shared potential to 5 and
            // raising each legionary's skill twice. When the allocation is at or below the
            // potential, nothing changes, so this loop only ever raises values.
            while (skillAllocation.AbilityValueCurrent > skill.PotentialValue)
            {
                skill.IncreasePotential();
                // The legionary list is fetched again on each step, so each step reaches the
                // legionaries present at that moment.
                foreach (var legionary in centuryPeople.GetAllLegionaries())
                {
                    personIncreaseSkill(legionary.TrainablePerson.Skills);
                }
            }
        }
        
        protected void FinalizeAttributeAssignment(
            ExpertiseAbilityAllocation attributeAllocation,
            ILevelableAttribute attribute,
            Action<IAttributeSetLevelable> personIncreaseAttribute
        )
        {
            // Same stepping as for skills, but compares with and raises the attribute's base
            // value. Example: base 2 and allocation 4 means two IncreaseBase calls on the shared
            // attribute and two on each legionary's attribute.
            while (attributeAllocation.AbilityValueCurrent > attribute.BaseValue)
            {
                attribute.IncreaseBase();
                foreach (var legionary in centuryPeople.GetAllLegionaries())
                {
                    personIncreaseAttribute(legionary.TrainablePerson.Attributes);
                }
            }
        }
    }
}
