/*
 * Generator data for NPC attributes: one ValueGeneratorData for each of the same nine attributes
 * that IGenerationAbilitiesRange covers. Every property is read-only, unlike the settable
 * properties of ISkillsGeneratorData.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Npc.Generators
{
    public interface IAttributesGeneratorData
    {
        ValueGeneratorData AwarenessGeneratorData { get; }
        ValueGeneratorData BraveryGeneratorData { get; }
        ValueGeneratorData CharismaGeneratorData { get; }
        ValueGeneratorData ConstitutionGeneratorData { get; }
        ValueGeneratorData CoordinationGeneratorData { get; }
        ValueGeneratorData EnduranceGeneratorData { get; }
        ValueGeneratorData IntellectGeneratorData { get; }
        ValueGeneratorData QuicknessGeneratorData { get; }
        ValueGeneratorData StrengthGeneratorData { get; }
    }

}
