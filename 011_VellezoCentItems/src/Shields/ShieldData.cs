/*
 * Shield data assets in two forms behind one abstract ScriptableObject. A standard shield stores
 * its own values, while a variant points to a parent ShieldData, stores only offsets and reads
 * everything else through that parent. A variant's OnEnable wires its basic data and penalties to
 * the parent's, so those cannot be read correctly before the asset is enabled. Because the parent
 * is typed as ShieldData, a variant can also chain onto another variant.
 */
using UnityEngine;

using Vellezo.Cent.Items.Quality;
using Vellezo.Cent.Items.Penalties;
using Vellezo.Cent.Items.Prices;

namespace Vellezo.Cent.Items.Shields
{
    public abstract class ShieldData : ScriptableObject, IShieldData
    {
        public abstract IBasicItemData BasicData { get; }

        public abstract IItemPenalty Penalties { get; }

        public abstract int CraftingQuality { get; }

        public abstract int Guard { get; }

        public abstract int Attack { get; }

        public abstract ShieldType ShieldType { get; }
    }

    [CreateAssetMenu(fileName = "Standard Shield", menuName = "Cent/Items/Shield Standard")]
    public class ShieldDataStandard : ShieldData
    {
        [SerializeField] private BasicItemData basicData;

        [Header("Penalties")]
        [SerializeField] private ItemPenalty penalties;

        [Header("Combat values")]
        [SerializeField, Tooltip("Protection value of the shield")]
        private int guard;

        [SerializeField, Tooltip("Attack modifier of the shield")]
        private int attack;

        [SerializeField] private ShieldType shieldType;

        public override IBasicItemData BasicData => basicData;
        public override IItemPenalty Penalties => penalties;

        /// <summary>
        /// A standard shield's crafting quality is always its benchmark base, so the quality
        /// difference computed by Shield is zero and guard and attack are not shifted.
        /// </summary>
        public override int CraftingQuality => basicData.QualityBenchmark.BaseQuality;

        public override int Guard => guard;

        public override int Attack => attack;

        public override ShieldType ShieldType => shieldType;

        private void OnValidate()
        {
            basicData.OnValidate(name);
        }
    }

    [CreateAssetMenu(fileName = "Variant Shield", menuName = "Cent/Items/Shield Variant")]
    public class ShieldDataVariant : ShieldData
    {
        [Header("Parent")]
        [SerializeField, Tooltip("Shield used as template for this item")]
        private ShieldData parent;

        [Header("Basic Item")]
        [SerializeField] private BasicItemDataVariant basicData;

        [Header("Penalties")]
        [SerializeField, Tooltip("Alterations to the penalties of the parent")]
        private ItemPenaltyVariant diffPenalties;

        [Header("Combat values")]
        [SerializeField, Tooltip("Alteration to the Guard of the parent")]
        private int diffGuard;

        [SerializeField, Tooltip("Alteration to the Attack of the parent")]
        private int diffAttack;

        [Header("Quality")]
        [SerializeField, Tooltip("Alteration to the Crafting Quality of the parent")]
        private int diffCraftingQuality;

        public override IBasicItemData BasicData => basicData;
        public override IItemPenalty Penalties => diffPenalties;

        /// <summary>
        /// Resolved through the parent on every read, so editing the parent changes this variant as
        /// well.
        /// </summary>
        public override int CraftingQuality => parent.CraftingQuality + diffCraftingQuality;

        /// <summary>
        /// Parent guard 4 with diffGuard -1 gives 3, before Shield applies any quality shift or
        /// clamping.
        /// </summary>
        public override int Guard => parent.Guard + diffGuard;

        public override int Attack => parent.Attack + diffAttack;

        /// <summary>
        /// A variant always inherits the parent's shield type and has no field to change it.
        /// </summary>
        public override ShieldType ShieldType => parent.ShieldType;

        /// <summary>
        /// Without this call diffPenalties keeps a null parent and throws when read; a missing
        /// parent asset makes this method itself throw.
        /// </summary>
        private void OnEnable()
        {
            basicData.InitParent(parent.BasicData);
            diffPenalties.InitParent(parent.Penalties);
        }

        private void OnValidate()
        {
        }
    }
}
