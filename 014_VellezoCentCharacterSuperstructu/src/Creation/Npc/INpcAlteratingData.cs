/*
 * Data for altering a batch of NPCs. It holds how many to generate, the attribute and skill
 * generator data and the inventory overrides, plus two factory methods that create the attribute
 * distributor and the skill distributor.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Inventory.Overriding;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.CharacterSuperstructure.Creation.Npc.Generators;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Npc
{
    public interface INpcAlteratingData
    {
        int AmountToGenerate { get; }
        IAttributesGeneratorData AttributesGeneratorData { get; }
        IInventoryOverrideData InventoryOverrideData { get; }
        ISkillsGeneratorData SkillsGeneratorData { get; }

        IAttributeDistributor MakeAttributeDistributor();
        ISkillDistributor MakeSkillDistributor();

    }
}
