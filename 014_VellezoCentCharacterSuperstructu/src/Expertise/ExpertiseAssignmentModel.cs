using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Expertise
{
    /// <summary>
    /// Model for abilities assignment
    /// </summary>
    public class ExpertiseAssignmentModel
    {
        /// <summary>
        /// Levelable sets are only changed in FinalizeAssignments; until then all changes live in
        /// the allocations.
        /// </summary>
        protected IAttributeSetLevelable attributes;
        protected ISkillSetLevelable skills;

        protected ExpertiseAbilityAllocation allocationSword;
        protected ExpertiseAbilityAllocation allocationShield;
        protected ExpertiseAbilityAllocation allocationJavelin;
        protected ExpertiseAbilityAllocation allocationDiscipline;
        protected ExpertiseAbilityAllocation allocationBravery;

        /// <summary>
        /// Shared unspent-point pool and per-ability increase counts; every allocation spends from
        /// this one tracker.
        /// </summary>
        protected ExpertiseTracker expertiseTracker;
        private IExpertiseReward lastReward;

        /// <summary>
        /// Gets sent whenever the distribution has changed
        /// </summary>
        public event EventHandler AssignmentChanged;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="attributes">Attribute levels</param>
        /// <param name="skills">Skill levels</param>
        /// <param name="expertiseAvailableTracker">Available points tracker object</param>
        /// <param name="costCalculator">Calculator and configuration object</param>
        /// <param name="reward">Amount of points to allocate</param>
        public ExpertiseAssignmentModel(IAttributeSetLevelable attributes, ISkillSetLevelable skills, ExpertiseTracker expertiseAvailableTracker, ExpertiseCostCalculator costCalculator, IExpertiseReward reward)
        {
            this.attributes = attributes;
            this.skills = skills;
            expertiseTracker = expertiseAvailableTracker;
            lastReward = reward;

            // The reward is added on construction, so building a model twice for one reward grants
            // it twice.
            expertiseTracker.Unspent += reward.Total; //Apply points to spend
            //apply all elements: levelable, unspent tracker, tracker and calculator
            allocationSword = new ExpertiseAbilityAllocation(skills.LevelableShortSword.PotentialValue, expertiseAvailableTracker.Sword, expertiseAvailableTracker, costCalculator);
            // Skills start from PotentialValue, while Bravery below starts from the attribute's
            // BaseValue.
            allocationShield = new ExpertiseAbilityAllocation(skills.LevelableShield.PotentialValue, expertiseAvailableTracker.Shield, expertiseAvailableTracker, costCalculator);
            allocationJavelin = new ExpertiseAbilityAllocation(skills.LevelableJavelin.PotentialValue, expertiseAvailableTracker.Javelin, expertiseAvailableTracker, costCalculator);
            allocationDiscipline = new ExpertiseAbilityAllocation(skills.LevelableDiscipline.PotentialValue, expertiseAvailableTracker.Discipline, expertiseAvailableTracker, costCalculator);
            allocationBravery = new ExpertiseAbilityAllocation(attributes.LevelableBravery.BaseValue, expertiseAvailableTracker.Bravery, expertiseAvailableTracker, costCalculator);

            // Any allocation change rechecks all abilities, because they all spend from one pool.
            allocationSword.AllocationChanged += OnAllocationChanged;
            allocationShield.AllocationChanged += OnAllocationChanged;
            allocationJavelin.AllocationChanged += OnAllocationChanged;
            allocationDiscipline.AllocationChanged += OnAllocationChanged;
            allocationBravery.AllocationChanged += OnAllocationChanged;
        }


        /// <summary>
        /// Gets the Sword ability value and allocation behaviors
        /// </summary>
        public ExpertiseAbilityAllocation AllocationSword => allocationSword;

        /// <summary>
        /// Gets the Shield ability value and allocation behaviors
        /// </summary>
        public ExpertiseAbilityAllocation AllocationShield => allocationShield;

        /// <summary>
        /// Gets the Javelin ability value and allocation behaviors
        /// </summary>
        public ExpertiseAbilityAllocation AllocationJavelin => allocationJavelin;

        /// <summary>
        /// Gets the Discipline ability value and allocation behaviors
        /// </summary>
        public ExpertiseAbilityAllocation AllocationDiscipline => allocationDiscipline;

        /// <summary>
        /// Gets the Bravery ability value and allocation behaviors
        /// </summary>
        public ExpertiseAbilityAllocation AllocationBravery => allocationBravery;

        /// <summary>
        /// Kept for display only; its points are already added to the tracker.
        /// </summary>
        public IExpertiseReward LastReward => lastReward;

        /// <summary>
        /// Gets the total points remaining to distribute
        /// </summary>
        public int RemainingPoints => expertiseTracker.Unspent;

        /// <summary>
        /// Final assignments are defined here
        /// </summary>
        public virtual void FinalizeAssignments()
        {
            //increment any amount over default to the level value, and save allocations count
            FinalizeSkillAssignment(allocationSword, skills.LevelableShortSword);
            // Saved counts become the next session's floor, so points from this session cannot be
            // refunded later.
            expertiseTracker.Sword = allocationSword.AbilityIncreasesCurrent;

            //same for all
            FinalizeSkillAssignment(allocationShield, skills.LevelableShield);
            expertiseTracker.Shield = allocationShield.AbilityIncreasesCurrent;

            FinalizeSkillAssignment(allocationJavelin, skills.LevelableJavelin);
            expertiseTracker.Javelin = allocationJavelin.AbilityIncreasesCurrent;

            FinalizeSkillAssignment(allocationDiscipline, skills.LevelableDiscipline);
            expertiseTracker.Discipline = allocationDiscipline.AbilityIncreasesCurrent;

            FinalizeAttributeAssignment(allocationBravery, attributes.LevelableBravery);
            expertiseTracker.Bravery = allocationBravery.AbilityIncreasesCurrent;
        }

        /// <summary>
        /// Unifies the setup of a skill
        /// </summary>
        /// <param name="skillAllocation">Skill allocation</param>
        /// <param name="skill">Ascending Skill</param>
        protected void FinalizeSkillAssignment(ExpertiseAbilityAllocation skillAllocation, ILevelableSkill skill)
        {
            // Raises the potential one step at a time until it reaches the allocated value. It
            // never lowers it, and it does not end if IncreasePotential fails to raise the value.
            while (skillAllocation.AbilityValueCurrent > skill.PotentialValue)
            {
                skill.IncreasePotential();
            }
        }

        /// <summary>
        /// Unifies the setup of an attribute
        /// </summary>
        /// <param name="attributeAllocation">Attribute allocation</param>
        /// <param name="attribute">Ascending attribute</param>
        protected void FinalizeAttributeAssignment(ExpertiseAbilityAllocation attributeAllocation, ILevelableAttribute attribute)
        {
            // Same one-step raising for attributes, using BaseValue. It never lowers the value.
            while (attributeAllocation.AbilityValueCurrent > attribute.BaseValue)
            {
                attribute.IncreaseBase();
            }
        }

        /// <summary>
        /// Whenever the distribution changes
        /// </summary>
        protected virtual void OnAllocationChanged(object sender, EventArgs e)
        {
            // Every ability is rechecked because a change to the shared pool can make others
            // affordable or unaffordable.
            AssignmentChanged?.Invoke(this, null);
            allocationSword.OnIncrementabilityChanged();
            allocationShield.OnIncrementabilityChanged();
            allocationJavelin.OnIncrementabilityChanged();
            allocationDiscipline.OnIncrementabilityChanged();
            allocationBravery.OnIncrementabilityChanged();
            allocationSword.OnDecrementabilityChanged();
            allocationShield.OnDecrementabilityChanged();
            allocationJavelin.OnDecrementabilityChanged();
            allocationDiscipline.OnDecrementabilityChanged();
            allocationBravery.OnDecrementabilityChanged();
        }
    }

    /// <summary>
    /// Model for abilities assignment, including player only elements
    /// </summary>
    public class ExpertiseAssignmentModelPlayer : ExpertiseAssignmentModel
    {
        private ExpertiseAbilityAllocation allocationCharisma;
        private ExpertiseAbilityAllocation allocationAwareness;
        private ExpertiseAbilityAllocation allocationIntellect;
        /// <summary>
        /// Kept as the player tracker type so the extra attribute counts can be written back.
        /// </summary>
        protected ExpertiseTrackerPlayer expertiseAvailableTracker;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="attributes">Targeted entity attributes</param>
        /// <param name="skills">Targeted entity skills</param>
        /// <param name="expertiseAvailableTracker">Targeted entity expertise available tracker</param>
        /// <param name="costCalculator">Expertise cost calculator system</param>
        /// <param name="reward">Expertise awarded</param>
        public ExpertiseAssignmentModelPlayer(IAttributeSetLevelable attributes, ISkillSetLevelable skills, ExpertiseTrackerPlayer expertiseAvailableTracker, ExpertiseCostCalculator costCalculator, IExpertiseReward reward) : base(attributes, skills, expertiseAvailableTracker, costCalculator, reward)
        {
            // Must be set before any finalize or event, since the base constructor cannot reach
            // it.
            this.expertiseAvailableTracker = expertiseAvailableTracker;
            //apply all elements: levelable, unspent tracker, tracker and calculator
            allocationCharisma = new ExpertiseAbilityAllocation(attributes.LevelableCharisma.BaseValue, expertiseAvailableTracker.Charisma, expertiseAvailableTracker, costCalculator);
            allocationAwareness = new ExpertiseAbilityAllocation(attributes.LevelableAwareness.BaseValue, expertiseAvailableTracker.Awareness, expertiseAvailableTracker, costCalculator);
            allocationIntellect = new ExpertiseAbilityAllocation(attributes.LevelableIntellect.BaseValue, expertiseAvailableTracker.Intellect, expertiseAvailableTracker, costCalculator);

            // Adds the player attributes to the same change handling, so they share the pool-wide
            // rechecks.
            allocationCharisma.AllocationChanged += OnAllocationChanged;
            allocationAwareness.AllocationChanged += OnAllocationChanged;
            allocationIntellect.AllocationChanged += OnAllocationChanged;
        }

        /// <summary>
        /// Gets the Charisma ability value and allocation behaviors
        /// </summary>
        public ExpertiseAbilityAllocation AllocationCharisma => allocationCharisma;
        /// <summary>
        /// Gets the Awareness ability value and allocation behaviors
        /// </summary>
        public ExpertiseAbilityAllocation AllocationAwareness => allocationAwareness;
        /// <summary>
        /// Gets the Intellect ability value and allocation behaviors
        /// </summary>
        public ExpertiseAbilityAllocation AllocationIntellect => allocationIntellect;

        /// <summary>
        /// Final assignments are defined here
        /// </summary>
        public override void FinalizeAssignments()
        {
            // Shared abilities are finalized first, then the player-only attributes.
            base.FinalizeAssignments();
            FinalizeAttributeAssignment(allocationCharisma, attributes.LevelableCharisma);
            expertiseAvailableTracker.Charisma = allocationCharisma.AbilityIncreasesCurrent;

            FinalizeAttributeAssignment(allocationAwareness, attributes.LevelableAwareness);
            expertiseAvailableTracker.Awareness = allocationAwareness.AbilityIncreasesCurrent;

            FinalizeAttributeAssignment(allocationIntellect, attributes.LevelableIntellect);
            expertiseAvailableTracker.Intellect = allocationIntellect.AbilityIncreasesCurrent;
        }

        /// <summary>
        /// Whenever the distribution changes
        /// </summary>
        protected override void OnAllocationChanged(object sender, EventArgs e)
        {
            // The base handler rechecks the shared abilities; the player-only ones follow here.
            base.OnAllocationChanged(sender, e);
            allocationCharisma.OnIncrementabilityChanged();
            allocationAwareness.OnIncrementabilityChanged();
            allocationIntellect.OnIncrementabilityChanged();
            allocationCharisma.OnDecrementabilityChanged();
            allocationAwareness.OnDecrementabilityChanged();
            allocationIntellect.OnDecrementabilityChanged();
        }
    }
}
