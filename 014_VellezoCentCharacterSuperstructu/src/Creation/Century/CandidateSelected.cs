/*
 * Carries a chosen candidate's name, base attributes, current skills and potential skills. All
 * four are fixed by the constructor and are only exposed through getters.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century
{
    public class CandidateSelected 
    {
        private readonly ICharacterName characterName;
        private readonly IAttributeSet attributes;
        private readonly IReadableLegionarySkillSet currentSkills;
        private readonly IReadableLegionarySkillSet potentialSkills;

        public CandidateSelected(ICharacterName characterName, IAttributeSet attributes, IReadableLegionarySkillSet currentSkills, IReadableLegionarySkillSet potentialSkills)
        {
            this.characterName = characterName;
            this.attributes = attributes;
            this.currentSkills = currentSkills;
            this.potentialSkills = potentialSkills;
        }

        public ICharacterName CharacterName => characterName;
        /// <summary>
        /// Returns the same attribute set that was passed to the constructor as attributes; only
        /// the property name differs from the field.
        /// </summary>
        public IAttributeSet BaseAttributes => attributes;
        public IReadableLegionarySkillSet CurrentSkills => currentSkills;
        public IReadableLegionarySkillSet PotentialSkills => potentialSkills;
    }
}
