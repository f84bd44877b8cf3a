/*
 * Gathers the player's creation choices in one object: the ability assignment, the selected bonus
 * features and the backstory, plus the player's name. From these it builds total attribute, skill,
 * potential skill and money views. Those views keep references to the shared inputs and recompute
 * on each read, so a later change to features or backstory shows up in them with no refresh call.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.CharacterSuperstructure.Creation.AbilitiesAssignment;
using Vellezo.Cent.CharacterSuperstructure.Creation.Backstory;
using Vellezo.Cent.CharacterSuperstructure.Creation.Features;
using Vellezo.Cent.CharacterSuperstructure.Entities;

namespace Vellezo.Cent.CharacterSuperstructure.Creation
{
    public class PlayerCreationSelection : IPlayerCreationSelection
    {
        private IPlayerAbilitiesAssignment abilitiesAssignment;
        private SelectedFeatureContainer bonusFeaturesSelected;
        private SelectedBackstory backstory;
        private TotalAttributeSet totalAttributes;
        private TotalSkillSet totalSkills;
        private TotalSkillSet totalPotentialSkills;
        private AdditionalMoney additionalMoney;
        private PlayerName playerName;

        public PlayerCreationSelection(IPlayerAbilitiesAssignment abilitiesAssignment, SelectedFeatureContainer bonusFeaturesSelected, SelectedBackstory backstory)
        {
            this.abilitiesAssignment = abilitiesAssignment;
            this.bonusFeaturesSelected = bonusFeaturesSelected;
            this.backstory = backstory;
            // Each total is constructed first, and its BackstoryModifiers is set afterwards; this
            // replaces the default retriever that each total's constructor installs, so backstory
            // modifiers count in all four totals.
            totalAttributes = new TotalAttributeSet(this.abilitiesAssignment.Attributes, this.bonusFeaturesSelected);
            totalAttributes.BackstoryModifiers = this.backstory;
            // false makes this total read the current skill fields of each modifier set.
            totalSkills = new TotalSkillSet(this.abilitiesAssignment.Skills, this.bonusFeaturesSelected, false);
            totalSkills.BackstoryModifiers = this.backstory;
            // true makes this total read the Potential* fields of each modifier set, on top of the
            // assignment's PotentialSkills base.
            totalPotentialSkills = new TotalSkillSet(this.abilitiesAssignment.PotentialSkills, this.bonusFeaturesSelected, true);
            totalPotentialSkills.BackstoryModifiers = this.backstory;
            additionalMoney = new AdditionalMoney(this.bonusFeaturesSelected);
            additionalMoney.BackstoryModifiers = this.backstory;
            // The name starts with three empty strings; there is no setter, so PlayerName always
            // returns this same instance.
            playerName = new PlayerName(string.Empty, string.Empty, string.Empty);
        }

        public SelectedFeatureContainer BonusFeaturesSelected
        {
            get
            {
                return bonusFeaturesSelected;
            }
            private set
            {
                bonusFeaturesSelected = value;
            }
        }

        public SelectedBackstory Backstory
        {
            get
            {
                return backstory;
            }
        }

        public IAttributeSet TotalAttributes
        {
            get
            {
                return totalAttributes;
            }
        }

        public TotalSkillSet TotalSkills
        {
            get
            {
                return totalSkills;
            }
        }

        public TotalSkillSet TotalPotentialSkills
        {
            get
            {
                return totalPotentialSkills;
            }
        }

        /// <summary>
        /// Reads Money from the money total on every access instead of storing a value.
        /// </summary>
        public int AdditionalMoney
        {
            get
            {
                return additionalMoney.Money;
            }
        }

        public PlayerName PlayerName { get { return playerName; } }
    }
}
