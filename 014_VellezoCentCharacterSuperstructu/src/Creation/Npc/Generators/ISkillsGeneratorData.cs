/*
 * Generator data for eight NPC skills, each a ValueGeneratorData. Besides discipline, javelin and
 * shield, the set includes AxeMace, LongSword, Polearm, ShortSword and Unarmed. Every property has
 * a setter.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Npc.Generators
{
    public interface ISkillsGeneratorData
    {
        ValueGeneratorData AxeMaceGeneratorData { get; set; }
        ValueGeneratorData DisciplineGeneratorData { get; set; }
        ValueGeneratorData JavelinGeneratorData { get; set; }
        ValueGeneratorData LongSwordGeneratorData { get; set; }
        ValueGeneratorData PolearmGeneratorData { get; set; }
        ValueGeneratorData ShieldGeneratorData { get; set; }
        ValueGeneratorData ShortSwordGeneratorData { get; set; }
        ValueGeneratorData UnarmedGeneratorData { get; set; }
    }
}
