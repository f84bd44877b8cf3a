/*
 * Live skill totals for the four legionary skills. Each getter adds the base skill to the matching
 * modifier from every selected bonus feature and every backstory set. A flag fixed at construction
 * decides whether the current or the Potential* modifier fields are read, so one class serves both
 * current and potential skills. The base set and the collections are held by reference and read on
 * every access.
 */
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.CharacterSuperstructure.Creation.Backstory;
using Vellezo.Cent.CharacterSuperstructure.Creation.Features;
using System;
using System.Linq;

namespace Vellezo.Cent.CharacterSuperstructure.Creation
{
    public class TotalSkillSet : IReadableLegionarySkillSet
    {
        private ModifiableLegionarySkillSet initialSkills;
        private IBonusFeaturesReader bonusFeaturesSelected;
        /// <summary>
        /// Set only through the constructor, so a given instance never switches between current and
        /// potential mode.
        /// </summary>
        private bool isPotential;

        public TotalSkillSet(ModifiableLegionarySkillSet skills, IBonusFeaturesReader bonusFeaturesSelected, bool isPotential)
        {
            initialSkills = skills;
            this.bonusFeaturesSelected = bonusFeaturesSelected;
            IsPotential = isPotential;
            BackstoryModifiers = new BackstoryModifiersRetrieverNull();
        }

        /// <summary>
        /// In potential mode, for example, a base Javelin of 3, a feature PotentialJavelin of 2 and
        /// a backstory PotentialJavelin of 1 give 6; the plain Javelin modifiers are ignored. In
        /// current mode the Potential* fields are ignored instead.
        /// </summary>
        public int Javelin => initialSkills.Javelin + GetAllModifiersForSkill(modifiers => IsPotential ? modifiers.PotentialJavelin : modifiers.Javelin);

        public int Shield => initialSkills.Shield + GetAllModifiersForSkill(modifiers => IsPotential ? modifiers.PotentialShield : modifiers.Shield);

        public int ShortSword => initialSkills.ShortSword + GetAllModifiersForSkill(modifiers => IsPotential ? modifiers.PotentialShortSword : modifiers.ShortSword);

        public int Discipline => initialSkills.Discipline + GetAllModifiersForSkill(modifiers => IsPotential ? modifiers.PotentialDiscipline : modifiers.Discipline);

        public bool IsPotential
        {
            get
            {
                return isPotential;
            }
            private set
            {
                isPotential = value;
            }
        }

        /// <summary>
        /// Starts as the null retriever set in the constructor, and the owner replaces it;
        /// assigning null makes the skill getters throw.
        /// </summary>
        public IBackstoryModifiersRetriever BackstoryModifiers { get; set; }

        private int GetBackstorySkillModifier(Func<ModifierSet, int> skillRetriever)
        {
            return BackstoryModifiers.GetModifiers().Sum(bm => skillRetriever(bm));
        }

        /// <summary>
        /// Sums the selected field over all features, then over all backstory sets, and adds the
        /// two sums. Both collections being empty gives 0. Enumerable.Sum throws OverflowException
        /// if a sum overflows int.
        /// </summary>
        private int GetAllModifiersForSkill(Func<ModifierSet, int> skillRetriever)
        {
            int allFeaturesSum = bonusFeaturesSelected.BonusFeatures.Sum(bf => GetValueForModifiers(bf.Modifiers, skillRetriever));
            int allBackstorySum = BackstoryModifiers.GetModifiers().Sum(bm => GetValueForModifiers(bm, skillRetriever));
            return allFeaturesSum + allBackstorySum;
        }

        private int GetValueForModifiers(ModifierSet modifiers, Func<ModifierSet, int> skillRetriever)
        {
            return skillRetriever(modifiers);
        }
    }
}
