/*
 * Drives the tier-by-tier assignment of abilities for a newly generated person of the century,
 * then creates that person. Tiers come from the century's generation resource and are worked
 * through one at a time from a queue. Each Assign or Unassign call takes or returns a use on that
 * ability's quantity for the current tier and records the tier id in a shared selection set; the
 * projection set built from it feeds the rolls. Optional optio advice adds a bonus to the
 * selections and stores an opinion penalty, which GeneratePerson charges when it places the
 * person.
 */
using System;
using System.Collections.Generic;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People.RetroactiveTraining;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    public class PersonGenerationModel
    {
        /// <summary>
        /// Raised by MoveToNextTier after a new tier becomes current. Its first raise happens
        /// inside the constructor, before any listener can attach.
        /// </summary>
        public event EventHandler TierAssignmentStarting;
        /// <summary>
        /// Raised by MoveToNextTier whenever it is called with no tiers left in the queue, so it
        /// fires again on each further call.
        /// </summary>
        public event EventHandler AllAssignmentsCompleted;
        /// <summary>
        /// Raised by OnPromptTierFullFillment, which also runs on every SelectionChanged from the
        /// selection set. Exactly one of these two fires per check.
        /// </summary>
        public event EventHandler TierFullfilled;
        public event EventHandler TierUnfullfilled;

        private EntityAccessor entityAccessor;
        private PersonGenerationHelpersFactory helpersFactory;
        /// <summary>
        /// Null means the generated person becomes a notable individual instead of receiving a
        /// principalis rank.
        /// </summary>
        private IPrincipalisRank rankToAssign;
        /// <summary>
        /// For each ability, holds the id of the tier it was assigned in, or an empty string when
        /// unassigned. The projection set receives this same instance.
        /// </summary>
        private AbilityTierSelectionSet currentSelections;
        private AbilitySelectionProjectionSet abilityProjections;

        /// <summary>
        /// Filled once from OrderedTiers in that order. A dequeued tier never returns, so there is
        /// no way back to an earlier tier.
        /// </summary>
        private Queue<IAbilityTierConfiguration> tiersToAssign;

        /// <summary>
        /// Nurturing values are copied at construction and not refreshed afterwards.
        /// </summary>
        private int nurturingScore;
        private int nurturingMaxAllowed;
        /// <summary>
        /// Stays 0 unless ApplyAdvice finds an optio. GeneratePerson subtracts it from the troop
        /// opinion XP.
        /// </summary>
        private int opinionPenaltyOnGeneration;

        /// <summary>
        /// Null until the first dequeue. If OrderedTiers is empty it stays null, and every method
        /// reading currentTier.Id would throw NullReferenceException.
        /// </summary>
        private IAbilityTierConfiguration currentTier;

        public PersonGenerationModel(EntityAccessor entityAccessor, GenerationNurturing nurturingValue, PersonGenerationHelpersFactory helpersFactory, IPrincipalisRank rankToAssign)
        {
            this.entityAccessor = entityAccessor;
            this.helpersFactory = helpersFactory;
            this.rankToAssign = rankToAssign;
            nurturingScore = nurturingValue.CurrentNurturingScore;
            nurturingMaxAllowed = nurturingValue.MaxAllowed;
            opinionPenaltyOnGeneration = 0;
            // The selection set is built from the resource's range calculator and the nurturing
            // value. It must exist before the projections, which are constructed from it.
            currentSelections = new AbilityTierSelectionSet(GetGenerationResource().RangeCalculator, nurturingValue);

            CenturyAccessor centuryAccessor = this.entityAccessor.GetCenturyAccessor();
            abilityProjections = new AbilitySelectionProjectionSet(currentSelections, centuryAccessor.GetAttributesLevelable(), centuryAccessor.GetSkillsLevelable());

            // The first tier is dequeued while no caller can be subscribed yet. That first tier
            // start is therefore not observable through TierAssignmentStarting.
            tiersToAssign = new Queue<IAbilityTierConfiguration>(GetGenerationResource().OrderedTiers);
            MoveToNextTier();
            currentSelections.SelectionChanged += CurrentSelections_SelectionChanged;
        }

        #region Tier quantity

        /// <summary>
        /// Returns the Strength use counter for the current tier. The other TierQuantity methods do
        /// the same for their own ability.
        /// </summary>
        public AbilityTierQuantity TierQuantityStrength()
        {
            return GetAbilityTierQuantity(GetGenerationResource().Strength);
        }

        public AbilityTierQuantity TierQuantityConstitution()
        {
            return GetAbilityTierQuantity(GetGenerationResource().Constitution);
        }

        public AbilityTierQuantity TierQuantityEndurance()
        {
            return GetAbilityTierQuantity(GetGenerationResource().Endurance);
        }

        public AbilityTierQuantity TierQuantityQuickness()
        {
            return GetAbilityTierQuantity(GetGenerationResource().Quickness);
        }

        public AbilityTierQuantity TierQuantityCoordination()
        {
            return GetAbilityTierQuantity(GetGenerationResource().Coordination);
        }

        public AbilityTierQuantity TierQuantityCharisma()
        {
            return GetAbilityTierQuantity(GetGenerationResource().Charisma);
        }

        public AbilityTierQuantity TierQuantityAwareness()
        {
            return GetAbilityTierQuantity(GetGenerationResource().Awareness);
        }

        public AbilityTierQuantity TierQuantityIntellect()
        {
            return GetAbilityTierQuantity(GetGenerationResource().Intellect);
        }

        public AbilityTierQuantity TierQuantityBravery()
        {
            return GetAbilityTierQuantity(GetGenerationResource().Bravery);
        }

        public AbilityTierQuantity TierQuantitySword()
        {
            return GetAbilityTierQuantity(GetGenerationResource().Sword);
        }

        public AbilityTierQuantity TierQuantityShield()
        {
            return GetAbilityTierQuantity(GetGenerationResource().Shield);
        }

        public AbilityTierQuantity TierQuantityJavelin()
        {
            return GetAbilityTierQuantity(GetGenerationResource().Javelin);
        }

        public AbilityTierQuantity TierQuantityDiscipline()
        {
            return GetAbilityTierQuantity(GetGenerationResource().Discipline);
        }

        #endregion

        #region Tier Usage

        /// <summary>
        /// Takes one use from Strength's quantity in the current tier, then records the current
        /// tier id as Strength's selection. The other Assign methods follow the same two steps for
        /// their ability.
        /// </summary>
        public void AssignStrength()
        {
            ConsumeUse(GetGenerationResource().Strength);
            currentSelections.TierStrength = currentTier.Id;
        }

        /// <summary>
        /// Returns the use to the current tier, not to the tier stored in the selection. It
        /// therefore matches an earlier Assign only while that tier is still current; RevertAll
        /// uses the stored tier id instead.
        /// </summary>
        public void UnassignStrength()
        {
            RestoreUse(GetGenerationResource().Strength);
            currentSelections.TierStrength = string.Empty;
        }

        public void AssignConstitution()
        {
            ConsumeUse(GetGenerationResource().Constitution);
            currentSelections.TierConstitution = currentTier.Id;
        }

        public void UnassignConstitution()
        {
            RestoreUse(GetGenerationResource().Constitution);
            currentSelections.TierConstitution = string.Empty;
        }

        public void AssignEndurance()
        {
            ConsumeUse(GetGenerationResource().Endurance);
            currentSelections.TierEndurance = currentTier.Id;
        }

        public void UnassignEndurance()
        {
            RestoreUse(GetGenerationResource().Endurance);
            currentSelections.TierEndurance = string.Empty;
        }

        public void AssignQuickness()
        {
            ConsumeUse(GetGenerationResource().Quickness);
            currentSelections.TierQuickness = currentTier.Id;
        }

        public void UnassignQuickness()
        {
            RestoreUse(GetGenerationResource().Quickness);
            currentSelections.TierQuickness = string.Empty;
        }

        public void AssignCoordination()
        {
            ConsumeUse(GetGenerationResource().Coordination);
            currentSelections.TierCoordination = currentTier.Id;
        }

        public void UnassignCoordination()
        {
            RestoreUse(GetGenerationResource().Coordination);
            currentSelections.TierCoordination = string.Empty;
        }

        public void AssignCharisma()
        {
            ConsumeUse(GetGenerationResource().Charisma);
            currentSelections.TierCharisma = currentTier.Id;
        }

        public void UnassignCharisma()
        {
            RestoreUse(GetGenerationResource().Charisma);
            currentSelections.TierCharisma = string.Empty;
        }

        public void AssignAwareness()
        {
            ConsumeUse(GetGenerationResource().Awareness);
            currentSelections.TierAwareness = currentTier.Id;
        }

        public void UnassignAwareness()
        {
            RestoreUse(GetGenerationResource().Awareness);
            currentSelections.TierAwareness = string.Empty;
        }

        public void AssignIntellect()
        {
            ConsumeUse(GetGenerationResource().Intellect);
            currentSelections.TierIntellect = currentTier.Id;
        }

        public void UnassignIntellect()
        {
            RestoreUse(GetGenerationResource().Intellect);
            currentSelections.TierIntellect = string.Empty;
        }

        public void AssignBravery()
        {
            ConsumeUse(GetGenerationResource().Bravery);
            currentSelections.TierBravery = currentTier.Id;
        }

        public void UnassignBravery()
        {
            RestoreUse(GetGenerationResource().Bravery);
            currentSelections.TierBravery = string.Empty;
        }

        public void AssignSword()
        {
            ConsumeUse(GetGenerationResource().Sword);
            currentSelections.TierSword = currentTier.Id;
        }

        public void UnassignSword()
        {
            RestoreUse(GetGenerationResource().Sword);
            currentSelections.TierSword = string.Empty;
        }

        public void AssignShield()
        {
            ConsumeUse(GetGenerationResource().Shield);
            currentSelections.TierShield = currentTier.Id;
        }

        public void UnassignShield()
        {
            RestoreUse(GetGenerationResource().Shield);
            currentSelections.TierShield = string.Empty;
        }

        public void AssignJavelin()
        {
            ConsumeUse(GetGenerationResource().Javelin);
            currentSelections.TierJavelin = currentTier.Id;
        }

        public void UnassignJavelin()
        {
            RestoreUse(GetGenerationResource().Javelin);
            currentSelections.TierJavelin = string.Empty;
        }

        public void AssignDiscipline()
        {
            ConsumeUse(GetGenerationResource().Discipline);
            currentSelections.TierDiscipline = currentTier.Id;
        }

        public void UnassignDiscipline()
        {
            RestoreUse(GetGenerationResource().Discipline);
            currentSelections.TierDiscipline = string.Empty;
        }

        /// <summary>
        /// Undoes every recorded selection across all tiers. Each ability with a non-empty tier id
        /// gets one use restored on that stored tier, and its selection is cleared. For example,
        /// Strength picked in tier A and Sword in tier B puts one use back on A's Strength quantity
        /// and one on B's Sword quantity. Unassigned abilities are skipped, so a second call
        /// restores nothing.
        /// </summary>
        public void RevertAll()
        {
            if (!string.IsNullOrEmpty(currentSelections.TierStrength))
            {
                RestoreUse(GetGenerationResource().Strength, currentSelections.TierStrength);
                currentSelections.TierStrength = string.Empty;
            }

            if (!string.IsNullOrEmpty(currentSelections.TierConstitution))
            {
                RestoreUse(GetGenerationResource().Constitution, currentSelections.TierConstitution);
                currentSelections.TierConstitution = string.Empty;
            }

            if (!string.IsNullOrEmpty(currentSelections.TierEndurance))
            {
                RestoreUse(GetGenerationResource().Endurance, currentSelections.TierEndurance);
                currentSelections.TierEndurance = string.Empty;
            }

            if (!string.IsNullOrEmpty(currentSelections.TierQuickness))
            {
                RestoreUse(GetGenerationResource().Quickness, currentSelections.TierQuickness);
                currentSelections.TierQuickness = string.Empty;
            }

            if (!string.IsNullOrEmpty(currentSelections.TierCoordination))
            {
                RestoreUse(GetGenerationResource().Coordination, currentSelections.TierCoordination);
                currentSelections.TierCoordination = string.Empty;
            }

            if (!string.IsNullOrEmpty(currentSelections.TierCharisma))
            {
                RestoreUse(GetGenerationResource().Charisma, currentSelections.TierCharisma);
                currentSelections.TierCharisma = string.Empty;
            }

            if (!string.IsNullOrEmpty(currentSelections.TierAwareness))
            {
                RestoreUse(GetGenerationResource().Awareness, currentSelections.TierAwareness);
                currentSelections.TierAwareness = string.Empty;
            }

            if (!string.IsNullOrEmpty(currentSelections.TierIntellect))
            {
                RestoreUse(GetGenerationResource().Intellect, currentSelections.TierIntellect);
                currentSelections.TierIntellect = string.Empty;
            }

            if (!string.IsNullOrEmpty(currentSelections.TierBravery))
            {
                RestoreUse(GetGenerationResource().Bravery, currentSelections.TierBravery);
                currentSelections.TierBravery = string.Empty;
            }

            if (!string.IsNullOrEmpty(currentSelections.TierSword))
            {
                RestoreUse(GetGenerationResource().Sword, currentSelections.TierSword);
                currentSelections.TierSword = string.Empty;
            }

            if (!string.IsNullOrEmpty(currentSelections.TierShield))
            {
                RestoreUse(GetGenerationResource().Shield, currentSelections.TierShield);
                currentSelections.TierShield = string.Empty;
            }

            if (!string.IsNullOrEmpty(currentSelections.TierJavelin))
            {
                RestoreUse(GetGenerationResource().Javelin, currentSelections.TierJavelin);
                currentSelections.TierJavelin = string.Empty;
            }

            if (!string.IsNullOrEmpty(currentSelections.TierDiscipline))
            {
                RestoreUse(GetGenerationResource().Discipline, currentSelections.TierDiscipline);
                currentSelections.TierDiscipline = string.Empty;
            }
        }
        #endregion

        /// <summary>
        /// GeneratePerson uses the same null test to choose between assigning this rank and adding
        /// a notable individual.
        /// </summary>
        public bool IsPrincipalis
        {
            get { return rankToAssign != null; }
        }

        public IPrincipalisRank RankToAssign
        {
            get { return rankToAssign; }
        }

        #region Optio Advice
        /// <summary>
        /// False when the century has no optio. Otherwise the advice calculator compares the
        /// player's attributes with the optio's.
        /// </summary>
        public bool IsOptioEligibleForAdvice()
        {
            Principalis optio = entityAccessor.GetCenturyAccessor().GetCenturyPeople().Optio;
            if (optio == null)
            {
                return false;
            }
            AdviceCalculator adviceCalculator = helpersFactory.MakeAdviceCalculator();
            return adviceCalculator.IsEligible(entityAccessor.GetPlayerAccessor().GetCharacter().Attributes, optio.Legionary.ContainedCharacter.Attributes);
        }

        /// <summary>
        /// With no optio, returns a zero consequence and changes nothing. Otherwise the bonus comes
        /// from player and optio attributes and the penalty from the player's alone. The bonus goes
        /// into the selections, and the penalty replaces rather than adds to any earlier one, so
        /// only the last call's penalty is charged.
        /// </summary>
        public AdviceConsequence ApplyAdvice()
        {
            Principalis optio = entityAccessor.GetCenturyAccessor().GetCenturyPeople().Optio;
            if (optio == null)
            {
                return new AdviceConsequence(0, 0);
            }
            AdviceCalculator adviceCalculator = helpersFactory.MakeAdviceCalculator();
            IAttributeSet playerAttributes = entityAccessor.GetPlayerAccessor().GetCharacter().Attributes;
            int adviceBonus = adviceCalculator.CalculateBonus(playerAttributes, optio.Legionary.ContainedCharacter.Attributes);
            int opinionPenalty = adviceCalculator.CalculatePenalty(playerAttributes);
            currentSelections.SetAdviceBonus(adviceBonus);
            opinionPenaltyOnGeneration = opinionPenalty;
            return new AdviceConsequence(adviceBonus, opinionPenalty);
        }
        #endregion

        #region View query
        public int GetNurturingScore()
        {
            return nurturingScore;
        }

        public int GetNurturingMax()
        {
            return nurturingMaxAllowed;
        }

        public string CurrentTierInstructions()
        {
            return currentTier.Instructions;
        }

        public AbilitySelectionProjectionSet GetAbilityProjections()
        {
            return abilityProjections;
        }

        /// <summary>
        /// The number of picks a tier needs; OnPromptTierFullFillment compares the selection count
        /// against this same value.
        /// </summary>
        public int CurrentTierUses()
        {
            return currentTier.QuantitySettings.UsesPerCharacter;
        }

        #endregion

        /// <summary>
        /// Makes the next queued tier current and announces it, or announces completion when none
        /// remain. In the completion case currentTier is left as it was, so calls past the end keep
        /// the last tier current.
        /// </summary>
        public void MoveToNextTier()
        {
            if (tiersToAssign.Count > 0)
            {
                currentTier = tiersToAssign.Dequeue();
                TierAssignmentStarting?.Invoke(this, null);
            }
            else
            {
                AllAssignmentsCompleted?.Invoke(this, null);
            }
        }

        /// <summary>
        /// Fulfilled only on an exact match. With UsesPerCharacter 3, two or four selections in the
        /// current tier raise TierUnfullfilled, while three raise TierFullfilled.
        /// </summary>
        public void OnPromptTierFullFillment()
        {
            if (currentSelections.TierSelectionsCount(currentTier.Id) == currentTier.QuantitySettings.UsesPerCharacter)
            {
                TierFullfilled?.Invoke(this, null);
            }
            else
            {
                TierUnfullfilled?.Invoke(this, null);
            }
        }

        /// <summary>
        /// Rolls attributes and skills, builds the legionary, then places it as a principalis of
        /// rankToAssign or as a notable individual. Afterwards it counts the creation on the
        /// generation resource and applies the stored penalty as negative XP. A penalty of 4 calls
        /// ModifyXp(-4); without advice it calls ModifyXp(0).
        /// </summary>
        public Legionary GeneratePerson()
        {
            // A fresh roller on each call; the rolls take only the projection set as input.
            AbilityGenerationRoller roller = new AbilityGenerationRoller();
            IAttributeSet attributes = roller.RollAttributes(abilityProjections);
            IReadableLegionarySkillSet skills = roller.RollSkills(abilityProjections);
            PersonFromCenturyMaker maker = new PersonFromCenturyMaker(helpersFactory, entityAccessor);
            Legionary person = maker.CreateLegionary(attributes, skills);
            if (rankToAssign != null)
            {
                helpersFactory.GetPrincipalisAssigner().AssignNewPrincipalis(person, rankToAssign);
            }
            else
            {
                entityAccessor.GetCenturyAccessor().GetCenturyPeople().AddNotableIndividual(person);
            }
            GetGenerationResource().CountCharacterCreated();
            entityAccessor.GetPlayerAccessor().GetOpinions().Troop.ModifyXp(-opinionPenaltyOnGeneration);
            return person;
        }

        /// <summary>
        /// Re-runs the fulfilment check whenever the selection set reports a change.
        /// </summary>
        private void CurrentSelections_SelectionChanged(object sender, EventArgs e)
        {
            OnPromptTierFullFillment();
        }

        /// <summary>
        /// Looks up this ability's entry for the current tier id.
        /// </summary>
        private AbilityTierQuantity GetAbilityTierQuantity(AbilityGeneration abilityGeneration)
        {
            return abilityGeneration.GetTierById(currentTier.Id).Quantity;
        }

        private void ConsumeUse(AbilityGeneration abilityGeneration)
        {
            abilityGeneration.GetTierById(currentTier.Id).Quantity.ConsumeUse();
        }

        private void RestoreUse(AbilityGeneration abilityGeneration)
        {
            RestoreUse(abilityGeneration, currentTier.Id);
        }

        /// <summary>
        /// RevertAll calls this directly, so a use goes back to the tier where it was taken even
        /// after the current tier has moved on.
        /// </summary>
        private void RestoreUse(AbilityGeneration abilityGeneration, string tierId)
        {
            abilityGeneration.GetTierById(tierId).Quantity.RestoreUse();
        }

        /// <summary>
        /// Fetched through the accessor chain on every call rather than cached.
        /// </summary>
        private PeopleGenerationResource GetGenerationResource()
        {
            return entityAccessor.GetCenturyAccessor().GetPeopleGenerationResource();
        }
    }
}
