/*
 * Standard template for an NPC: a localizable name and description, typical attribute and skill
 * sets, and a method that returns a CharacterInitializer.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Npc
{
    public interface INpcStandardData
    {
        LocalizableText NpcName { get; }
        LocalizableText Description { get; }
        IAttributeSet TypicalAttributes { get; }
        ISkillSet TypicalSkills { get; }

        CharacterInitializer GetCharacterInitializer();
    }
}
