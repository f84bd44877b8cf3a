/*
 * Asset holding every localized template and fixed message used by the Attitude tooltip composers.
 * Each property fetches its text from the localization system on every read, so composers see the
 * active language and nothing is cached here. Templates that carry numbers expect a PAR1
 * placeholder for the composers to fill; NormalAttitude, ActionsAvailableNormal and
 * ActionsAvailableMissing are shown without substitution.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Attitudes.Tooltips.Data
{
    public class AttitudeTooltipData : ScriptableObject, IAttitudeTooltipData
    {
        [SerializeField]
        private LocalizableText normalAttitude = default;

        [Header("Attack"), SerializeField]
        private LocalizableText attackModifier = default;

        [Header("Defense"), SerializeField]
        private LocalizableText defenseModifier = default;

        [Header("Fatigue"), SerializeField]
        private LocalizableText fatigueIncrementAttack = default;
        [SerializeField]
        private LocalizableText fatigueIncrementTurn = default;

        [Header("Damage"), SerializeField]
        private LocalizableText damageAlteration = default;

        /// <summary>
        /// grazedActive is filled with the attacker-side alteration and grazedPassive with the
        /// defender-side one; Swift and Forceful show the first, and only Careful shows the second.
        /// </summary>
        [Header("Grazed"), SerializeField]
        private LocalizableText grazedActive = default;
        [SerializeField]
        private LocalizableText grazedPassive = default;

        /// <summary>
        /// speedFactor receives the whole speed text in PAR1. speedFactorSwiftFormula is a separate
        /// template whose PAR1 takes the quickness multiplier, and its result is then inserted into
        /// speedFactor.
        /// </summary>
        [Header("Speed Factor"), SerializeField]
        private LocalizableText speedFactor = default;
        [SerializeField]
        private LocalizableText speedFactorSwiftFormula = default;

        [Header("Actions availability"), SerializeField, Tooltip("Message about availability of Actions for Normal Attitude")]
        private LocalizableText actionsAvailableNormal = default;
        [SerializeField, Tooltip("Message about availability of Actions shown for the other Attitudes")]
        private LocalizableText actionsAvailableMissing = default;

        public string NormalAttitude => normalAttitude.GetLocalizedText();

        public string AttackModifier => attackModifier.GetLocalizedText();

        public string DefenseModifier => defenseModifier.GetLocalizedText();

        public string FatigueIncrementAttack => fatigueIncrementAttack.GetLocalizedText();

        public string FatigueIncrementTurn => fatigueIncrementTurn.GetLocalizedText();

        public string DamageAlteration => damageAlteration.GetLocalizedText();

        public string GrazedActive => grazedActive.GetLocalizedText();

        public string GrazedPassive => grazedPassive.GetLocalizedText();

        public string SpeedFactor => speedFactor.GetLocalizedText();

        public string SpeedFactorSwiftFormula => speedFactorSwiftFormula.GetLocalizedText();

        public string ActionsAvailableNormal => actionsAvailableNormal.GetLocalizedText();

        public string ActionsAvailableMissing => actionsAvailableMissing.GetLocalizedText();

        private void OnValidate()
        {

        }
    }
}
