/*
 * Plain holder for a non-player character's standard data: its name, description, typical
 * attributes and skills, and a CharacterInitializer. All values are fixed at construction and
 * exposed read-only. The typical attribute and skill sets have the same types that the attribute
 * and skill generators take as their averages.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Npc
{
    public class NpcStandardDataPlain : INpcStandardData
    {
        private readonly LocalizableText npcName;
        private readonly LocalizableText description;
        private readonly IAttributeSet typicalAttributes;
        private readonly ISkillSet typicalSkills;
        /// <summary>
        /// Kept as given; GetCharacterInitializer returns this same instance on every call.
        /// </summary>
        private readonly CharacterInitializer characterInit;

        public NpcStandardDataPlain(
            LocalizableText npcName,
            LocalizableText description,
            IAttributeSet typicalAttributes,
            ISkillSet typicalSkills,
            CharacterInitializer characterInit)
        {
            this.npcName = npcName;
            this.description = description;
            this.typicalAttributes = typicalAttributes;
            this.typicalSkills = typicalSkills;
            this.characterInit = characterInit;
        }

        public LocalizableText NpcName => npcName;

        public LocalizableText Description => description;

        public IAttributeSet TypicalAttributes => typicalAttributes;

        public ISkillSet TypicalSkills => typicalSkills;

        /// <summary>
        /// Returns the stored initializer rather than creating a new one, so callers share it.
        /// </summary>
        public CharacterInitializer GetCharacterInitializer()
        {
            return characterInit;
        }
    }
}
