/*
 * Asset of localizable labels for item stats, penalties and body parts, each exposed as a string
 * property. Every property calls GetLocalizedText on its serialized text each time it is read. The
 * display code builds row names and group titles from these properties, so the text comes from the
 * LocalizableText when the row is made rather than from a cached copy.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Items.Display {
    public class ItemFieldTable : ScriptableObject, IItemFieldTable {
        [SerializeField] private LocalizableText antiArmor;
        [SerializeField] private LocalizableText antiArmorResistance;
        [SerializeField] private LocalizableText accuracy;
        [SerializeField] private LocalizableText bypassDifficulty;
        [SerializeField] private LocalizableText damage;
        [SerializeField] private LocalizableText stanceDamage;
        [SerializeField] private LocalizableText strengthDivisor;
        [SerializeField] private LocalizableText damageProtection;
        [SerializeField] private LocalizableText formation;
        [SerializeField] private LocalizableText formationKillPower;
        [SerializeField] private LocalizableText formationKillProtection;
        [SerializeField] private LocalizableText qualityCrafting;
        [SerializeField] private LocalizableText qualityMaterial;
        [SerializeField] private LocalizableText penalties;
        [SerializeField] private LocalizableText reach;
        [SerializeField] private LocalizableText shieldAttack;
        [SerializeField] private LocalizableText shieldGuard;
        [SerializeField] private LocalizableText softSpotModifier;
        [SerializeField] private LocalizableText splendor;
        [SerializeField] private LocalizableText price;
        [SerializeField] private LocalizableText weaponType;

        /// <summary>
        /// Labels for the four penalty rows built by ItemDisplaySupport.MakePenaltiesDataGroup,
        /// which uses the order endurance, quickness, coordination, awareness.
        /// </summary>
        [Header("Penalties")]
        [SerializeField] private LocalizableText awareness;
        [SerializeField] private LocalizableText coordination;
        [SerializeField] private LocalizableText endurance;
        [SerializeField] private LocalizableText quickness;

        /// <summary>
        /// Row names for the per-body-part bypass values in Armor.GetTextInfo, which adds only
        /// parts whose value is above zero.
        /// </summary>
        [Header("Bypass Difficulty Parts")]
        [SerializeField] private LocalizableText arm;
        [SerializeField] private LocalizableText groin;
        [SerializeField] private LocalizableText head;
        [SerializeField] private LocalizableText leg;
        [SerializeField] private LocalizableText neck;
        [SerializeField] private LocalizableText torso;

        public string AntiArmor { get { return antiArmor.GetLocalizedText(); } }
        public string AntiArmorResistance { get { return antiArmorResistance.GetLocalizedText(); } }
        public string Accuracy { get { return accuracy.GetLocalizedText(); } }
        /// <summary>
        /// The property name differs from its field: ArmorBypassDifficulty reads bypassDifficulty.
        /// Armor.GetTextInfo uses it as the title of the bypass group.
        /// </summary>
        public string ArmorBypassDifficulty { get { return bypassDifficulty.GetLocalizedText(); } }
        public string Damage { get { return damage.GetLocalizedText(); } }
        public string StanceDamage { get { return stanceDamage.GetLocalizedText(); } }
        public string StrengthDivisor { get { return strengthDivisor.GetLocalizedText(); } }
        public string DamageProtection { get { return damageProtection.GetLocalizedText(); } }
        /// <summary>
        /// Title of the group holding the kill-protection row in Armor.GetTextInfoFormation.
        /// </summary>
        public string Formation { get { return formation.GetLocalizedText(); } }
        public string FormationKillPower { get { return formationKillPower.GetLocalizedText(); } }
        public string FormationKillProtection { get { return formationKillProtection.GetLocalizedText(); } }
        public string QualityCrafting { get { return qualityCrafting.GetLocalizedText(); } }
        /// <summary>
        /// Labels the material quality row in both armor text views.
        /// </summary>
        public string QualityMaterial { get { return qualityMaterial.GetLocalizedText(); } }
        /// <summary>
        /// Title of the group built by ItemDisplaySupport.MakePenaltiesDataGroup.
        /// </summary>
        public string Penalties { get { return penalties.GetLocalizedText(); } }
        public string Reach { get { return reach.GetLocalizedText(); } }
        public string ShieldAttack { get { return shieldAttack.GetLocalizedText(); } }
        public string ShieldGuard { get { return shieldGuard.GetLocalizedText(); } }
        public string SoftSpotModifier { get { return softSpotModifier.GetLocalizedText(); } }
        /// <summary>
        /// Splendor and Price label the technicals group that both Armor and Ornament append to
        /// their full text info.
        /// </summary>
        public string Splendor { get { return splendor.GetLocalizedText(); } }
        public string Price { get { return price.GetLocalizedText(); } }
        public string WeaponType { get { return weaponType.GetLocalizedText(); } }

        public string Awareness { get { return awareness.GetLocalizedText(); } }
        public string Coordination { get { return coordination.GetLocalizedText(); } }
        public string Endurance { get { return endurance.GetLocalizedText(); } }
        public string Quickness { get { return quickness.GetLocalizedText(); } }

        public string Arm { get { return arm.GetLocalizedText(); } }
        public string Groin { get { return groin.GetLocalizedText(); } }
        public string Head { get { return head.GetLocalizedText(); } }
        public string Leg { get { return leg.GetLocalizedText(); } }
        public string Neck { get { return neck.GetLocalizedText(); } }
        public string Torso { get { return torso.GetLocalizedText(); } }

        private void OnValidate() { }
    }
}
