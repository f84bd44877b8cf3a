/*
 * Settings asset for strikes. It references separate configuration objects for armor bypass, armor
 * protection, wounds, grazes and strength-based damage, each exposed through an interface. It also
 * adds two soft spot values: a base attack-roll modifier and a damage bonus.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Combat.Actions.Wounding;
using Vellezo.Cent.Combat.Armor;
using Vellezo.Cent.Items.Armors.General;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Support.Data
{
    public class ActionSupportDataStrike : ActionSupportData, IActionSupportDataStrike
    {
        [SerializeField] private ArmorBypassConfiguration armorBypassSettings;
        [SerializeField] private ArmorProtectionConfiguration armorProtectionSettings;
        [SerializeField] private WoundConfiguration woundSettings;
        [SerializeField] private GrazeConfiguration grazeSettings;
        [SerializeField] private StrengthDamageCalculator strengthDamageCalculator;

        public IArmorBypassConfiguration ArmorBypassSettings => armorBypassSettings;

        public IArmorProtectionConfiguration ArmorProtectionSettings => armorProtectionSettings;

        public IWoundConfiguration WoundSettings => woundSettings;

        public IGrazeConfiguration GrazeSettings => grazeSettings;

        public IStrengthDamageCalculator StrengthDamageCalculator => strengthDamageCalculator;

        /// <summary>
        /// The Header attribute only labels the inspector section; the soft spot fields below it
        /// are plain integers with no range check.
        /// </summary>
        [Header("Soft Spot specific")]

        [Tooltip("This is the base modifier applied to the attack roll on soft spot strikes")]
        [SerializeField] private int softSpotBaseAttackModifier;

        [SerializeField] private int softSpotDamageBonus;

        public int SoftSpotBaseAttackModifier => softSpotBaseAttackModifier;

        public int SoftSpotDamageBonus => softSpotDamageBonus;

        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
