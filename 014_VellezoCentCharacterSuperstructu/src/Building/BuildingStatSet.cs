/*
 * Holds a read-only snapshot of the numbers BuildingProducer reads, gathered from three sources at
 * construction. Engineering comes from the century specialist skills, Discipline from the skill
 * set, and Intellect, Endurance and Strength from the full attributes. Morale and fatigue arrive
 * as ready modifiers with their descriptions. Because the ints are copied at construction, later
 * changes in the source sets do not show here, and a new instance is needed to pick them up.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;

namespace Vellezo.Cent.CharacterSuperstructure.Building
{
    public class BuildingStatSet
    {
        private int engineering;
        private int discipline;
        private int intellect;
        private int endurance;
        private int strength;
        private int moraleModifier;
        private string moraleDescription;
        private int fatigueModifier;
        private string fatigueDescription;

        public BuildingStatSet(
            IAttributeSet fullAttributes,
            ISkillSet skills,
            ICenturySkillSet specialistSkills,
            int moraleModifier,
            string moraleDescription,
            int fatigueModifier,
            string fatigueDescription
        )
        {
            this.engineering = specialistSkills.Engineering;
            this.discipline = skills.Discipline;
            this.intellect = fullAttributes.Intellect;
            this.endurance = fullAttributes.Endurance;
            this.strength = fullAttributes.Strength;
            this.moraleModifier = moraleModifier;
            this.moraleDescription = moraleDescription;
            this.fatigueModifier = fatigueModifier;
            this.fatigueDescription = fatigueDescription;
        }

        public int Engineering { get => engineering; }
        public int Discipline { get => discipline; }
        public int Intellect { get => intellect; }
        public int Endurance { get => endurance; }
        public int Strength { get => strength; }
        /// <summary>
        /// BuildingProducer adds this both to the roll modifier and to minimum production.
        /// </summary>
        public int MoraleModifier { get => moraleModifier; }
        public string MoraleDescription { get => moraleDescription; }
        public int FatigueModifier { get => fatigueModifier; }
        public string FatigueDescription { get => fatigueDescription; }
    }
}
