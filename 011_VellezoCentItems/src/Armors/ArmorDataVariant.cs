using UnityEngine;
using UnityEngine.Serialization;

namespace Vellezo.Cent.Items.Armors
{
    using Vellezo.Cent.Items.Armors.Formation;
    using Vellezo.Cent.Items.Penalties;
    /// <summary>
    /// This scriptable object is an alternative implementation for armor dataobjects.
    /// It allows to define variants of parent armor, overriding only those fields that
    /// are different, while requireing a template to be specified. Changes in the defined template 
    /// will correspondingly reflect in the variant armor.
    /// 
    /// In other words, this allows to define "type" rather than "instances" for armors
    /// </summary>
    [CreateAssetMenu(fileName = "Variant Armor", menuName = "Cent/Items/Armor Variant")]
    public class ArmorDataVariant : ArmorData
    {
        /// <summary>
        /// Armor used as template. Required.
        /// </summary>
        [Header("Parent")]
        [SerializeField, Tooltip("Armor used as template for this item")]
        private ArmorData parent;

        /// <summary>
        /// Each variant owns its basic data; its parent link is set in OnEnable, not serialized.
        /// </summary>
        [Header("Basic Item")]
        [SerializeField]
        private BasicItemDataVariant basicData;

        /// <summary>
        /// Renamed field; FormerlySerializedAs keeps values saved under the earlier name
        /// "diffArmorCover" from being lost on load.
        /// </summary>
        [Header("Bypass Difficulty")]
        [SerializeField, Tooltip("Alterations to the Armor Bypass Difficulty of the parent")]
        [FormerlySerializedAs("diffArmorCover")]
        private BypassDifficultyVariant diffArmorBypassDifficulty;

        [Header("Penalties")]
        [SerializeField, Tooltip("Alterations to the penalties of the parent")]
        private ItemPenaltyVariant diffPenalties;

        /// <summary>
        /// Numeric fields store only the offset from the parent, so 0 means "same as parent".
        /// </summary>
        [Header("Protection")]
        [SerializeField, Tooltip("Alteration to the Damage Protection of the parent")]
        private int diffDamageProtection;

        [SerializeField, Tooltip("Alteration to the AAR of the parent")]
        private int diffAntiArmorResistance;

        [Header("Quality")]
        [SerializeField, Tooltip("Alteration to the Material Quality of the parent")]
        private int diffMaterialQuality;

        #region Implementation of IArmorData
        public override IBasicItemData BasicData => basicData;

        public override IBypassDifficulty BypassDifficulty => diffArmorBypassDifficulty;

        public override IItemPenalty Penalties => diffPenalties;

        /// <summary>
        /// Example: parent protection 5 with a diff of -2 gives 3; editing the parent shifts every
        /// variant with it.
        /// </summary>
        public override int DamageProtection => parent.DamageProtection + diffDamageProtection;

        public override int AntiArmorResistance => parent.AntiArmorResistance + diffAntiArmorResistance;

        public override int MaterialQuality => parent.MaterialQuality + diffMaterialQuality;

        /// <summary>
        /// Flags, permission and formation values cannot be overridden; they always come from the
        /// parent.
        /// </summary>
        public override bool IsMetal => parent.IsMetal;

        public override string PermissionType => parent.PermissionType;

        public override IFormationProtection FormationValues => parent.FormationValues;
        #endregion

        /// <summary>
        /// Must run before any caller reads bypass difficulty, penalties or basic data, since those
        /// variant objects read through the parent reference set here. A missing parent fails here
        /// with a null reference.
        /// </summary>
        private void OnEnable()
        {
            basicData.InitParent(parent.BasicData);
            diffArmorBypassDifficulty.InitParent(parent.BypassDifficulty);
            diffPenalties.InitParent(parent.Penalties);
        }

        private void OnValidate() { }
    }
}
