/*
 * Editor-authored Unity asset that holds the variation settings for generated NPCs. These are the
 * number of variants produced per batch, the cluster size for spreading skills, and the attribute,
 * skill and inventory generator assets. Its two factory methods each build a fresh distributor
 * sized by amountToGenerate.
 */
using Vellezo.Cent.Characters.Inventory.Overriding;
using Vellezo.Cent.CharacterSuperstructure.Creation.Npc.Generators;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Npc
{
[CreateAssetMenu(fileName = "Npc Alterating", menuName = "Cent/Creation/NonPlayer/Npc Alterating")]
public class NpcAlteratingData : ScriptableObject, INpcAlteratingData
{

    [Space(10)]
    [SerializeField][Tooltip("How many potential variants of this npc must be generated at once")]
        private int amountToGenerate = 100;
    [SerializeField][Tooltip("Size of the clusters used to distribute related skills, to avoid large discrepancies.")]
        private int skillDistributionClusterSize = 8;


    [SerializeField] private AttributesGeneratorData attributesGeneratorData;
    [SerializeField] private SkillsGeneratorData skillsGeneratorData;
    [SerializeField] private InventoryOverrideData inventoryOverrideData;
    public IAttributesGeneratorData AttributesGeneratorData { get => attributesGeneratorData; }
    public ISkillsGeneratorData SkillsGeneratorData { get => skillsGeneratorData; }
    public IInventoryOverrideData InventoryOverrideData { get => inventoryOverrideData; }
    public int AmountToGenerate { get => amountToGenerate; }

    public IAttributeDistributor MakeAttributeDistributor()
    {
        // Returns a new distributor on every call; NpcMaker calls this once in its constructor and
        // keeps the result.
        return new AttributeDistributorPlain(amountToGenerate);
    }
    public ISkillDistributor MakeSkillDistributor()
    {
        // Cluster size is the first argument and batch size the second; swapping them would still
        // compile.
        return new SkillDistributorCluster(skillDistributionClusterSize, amountToGenerate);
    }

    private void OnValidate()
    {
    }
}
}
