/*
 * Data to set up an NPC formation: a localized name and description, NPC production data, typical
 * attribute and skill sets as PlainSO types, and the concrete MilitaryUnitInitData rather than the
 * IMilitaryUnitInitData interface.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public interface INpcFormationInitData
    {
        LocalizableText Description { get; }
        LocalizableText FormationName { get; }
        INpcProductionInFormationData NpcProductionData { get; }
        AttributeSetPlainSO TypicalAttributes { get; }
        SkillSetPlainSO TypicalSkills { get; }
        MilitaryUnitInitData UnitInitData { get; }
    }
}
