/*
 * Holds one combat Attitude as a Unity asset: its id, localized name, icon and the flat numbers it
 * adds to defense, fatigue costs, graze thresholds, expectations satisfaction and damage. The
 * attack and speed-factor modifiers are held as references to strategy assets, not as numbers, so
 * one Attitude can use a fixed value while another derives it from the fighter's attributes.
 * AttitudeTracker tells Attitudes apart by AttitudeId, and the tooltip composers read the flat
 * values through the public properties.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Attitudes
{
    public class Attitude : ScriptableObject, IAttitude
    {
        /// <summary>
        /// AttitudeTracker uses this id to decide whether a change of Attitude is real, so two
        /// assets with the same id count as the same Attitude.
        /// </summary>
        [SerializeField]
        private string attitudeId = default;

        [SerializeField]
        private LocalizableText attitudeName = default;

        [SerializeField]
        private Sprite attitudeIcon = default;

        [SerializeField]
        private AttitudeAttackModifier attackModifier = default;

        [SerializeField, Tooltip("Change applied to speed factor each round")]
        private AttitudeSpeedFactor speedFactorModifier = default;

        [SerializeField]
        private int defenseModifier = default;

        [SerializeField, Tooltip("Additional Fatigue cost applied to Attacks")]
        private int attacksFatigueCost = default;

        [SerializeField, Tooltip("Additional Fatigue cost applied at the beginning of the Fighter's turn")]
        private int turnFatigueCost = default;

        [SerializeField, Tooltip("The Attack Modifier required to avoid performing a Graze is modified by this value")]
        private int grazedReqAlterationActive = default;

        [SerializeField, Tooltip("This modifier is applied when the fighter with this Attitude is on the receiveing end of an attack. The Attack Modifier that the enemy requires to avoid performing a Graze is modified by this value.")]
        private int grazedReqAlterationPassive = default;

        [SerializeField, Tooltip("Modifies the normal Commitment Expectations Satisfaction of combat actions performed with this Attitude")]
        private int expectationsSatisfaction = default;

        [SerializeField]
        private float damageMultiplier = default;

        public string AttitudeId => attitudeId;

        /// <summary>
        /// Resolved through the localization system on every read, so it follows the current
        /// language.
        /// </summary>
        public string AttitudeName => attitudeName.GetLocalizedText();

        public Sprite AttitudeIcon => attitudeIcon;

        public int DefenseModifier => defenseModifier;

        public int AttacksFatigueCost => attacksFatigueCost;

        public int TurnFatigueCost => turnFatigueCost;

        public int GrazedReqAlterationActive => grazedReqAlterationActive;

        public int GrazedReqAlterationPassive => grazedReqAlterationPassive;

        public int ExpectationsSatisfaction => expectationsSatisfaction;

        public float DamageMultiplier => damageMultiplier;

        /// <summary>
        /// Both modifiers pass the fighter's effective attributes to the referenced strategy asset;
        /// the fixed strategies ignore them and the quickness strategy multiplies by them.
        /// </summary>
        public int GetSpeedFactorModifier(IAttributeSet effectiveAttributes) => speedFactorModifier.GetSpeedFactor(effectiveAttributes);
        public int GetAttackModifier(IAttributeSet effectiveAttributes) => attackModifier.GetAttackModifier(effectiveAttributes);

        private void OnValidate()
        {

        }
    }
}
