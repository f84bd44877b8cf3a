/*
 * Asset listing the localized templates for the hail log. Each property calls GetLocalizedText
 * when read, so callers get the current localization and no cached string. OpeningHailLogCreator
 * fills the templates' named parameters.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Throws.Messages
{
    public class HailLogMessageSet : ScriptableObject
    {
        [SerializeField, Tooltip("Standard opening message in which both sides can throw")]
        private LocalizableText standardOpening;
        /// <summary>
        /// The log creator fills both initiative templates with PERFORMER and OUTCOME;
        /// act-in-advance names the player character, and normal initiative names the player
        /// formation.
        /// </summary>
        [SerializeField, Tooltip("Describes the attempt to act in advance to gain the Throw Initiative")]
        private LocalizableText actInAdvance;
        [SerializeField, Tooltip("Describes a normal attempt to gain the Throw Initiative")]
        private LocalizableText normalInitiative;
        [SerializeField, Tooltip("Describes the direct assignment of the Throw Initiative because the opponent can't throw at all")]
        private LocalizableText directInitiative;
        /// <summary>
        /// Filled with PERFORMER and OUTCOME, where OUTCOME takes the Success or Failure text.
        /// </summary>
        [SerializeField, Tooltip("Describes the attempt to hit the opponent with a hail of missiles"), Space]
        private LocalizableText throwHail;
        [SerializeField, Tooltip("Describes an off target hail of missiles")]
        private LocalizableText throwFailed;
        /// <summary>
        /// Its DAMAGE parameter receives the hail damage, even when it is zero.
        /// </summary>
        [SerializeField, Tooltip("Contains the damage done by a hail of missiles")]
        private LocalizableText damage;
        [SerializeField, Tooltip("Explains that the damage done by a hail of missiles was partial")]
        private LocalizableText damageReduced;
        [SerializeField, Tooltip("Explains that the damage done by a hail of missiles was full")]
        private LocalizableText damageFull;
        /// <summary>
        /// Also filled through a DAMAGE parameter, here carrying the kill count.
        /// </summary>
        [SerializeField, Tooltip("Contains the amount of casualties inflicted by the hail")]
        private LocalizableText kills;
        /// <summary>
        /// Filled with DAMAGE and FORMATION, naming the formation that took the loss.
        /// </summary>
        [SerializeField, Tooltip("Contains the further formation damage caused by the kills")]
        private LocalizableText killsDamage;
        /// <summary>
        /// Both individual throw templates take PERFORMER and an ALTERATION text built from the
        /// generic alteration template.
        /// </summary>
        [SerializeField, Space(10)]
        private LocalizableText individualThrowFormidable;
        [SerializeField] private LocalizableText individualThrowFiasco;
        /// <summary>
        /// Failure and success are never logged alone; they are substituted into the OUTCOME
        /// parameter of other templates.
        /// </summary>
        [SerializeField, Space(10)]
        private LocalizableText failure;
        [SerializeField] private LocalizableText success;
        /// <summary>
        /// Filled with NAME, the valor trait name, and VAL, the valor change.
        /// </summary>
        [SerializeField, Tooltip("Log message showing the xp alteration of a stat")]
        private LocalizableText genericXpAlterationLog;
        /// <summary>
        /// Passed with each roll result to RollMessageComposer to build a roll line.
        /// </summary>
        [SerializeField, Space(10)]
        private LocalizableText roll;

        public string StandardOpening => standardOpening.GetLocalizedText();

        public string ActInAdvance => actInAdvance.GetLocalizedText();

        public string NormalInitiative => normalInitiative.GetLocalizedText();

        public string DirectInitiative => directInitiative.GetLocalizedText();

        public string ThrowHail => throwHail.GetLocalizedText();

        public string ThrowFailed => throwFailed.GetLocalizedText();

        public string Damage => damage.GetLocalizedText();

        public string DamageReduced => damageReduced.GetLocalizedText();

        public string DamageFull => damageFull.GetLocalizedText();

        public string Kills => kills.GetLocalizedText();

        public string KillsDamage => killsDamage.GetLocalizedText();

        public string IndividualThrowFormidable => individualThrowFormidable.GetLocalizedText();
        public string IndividualThrowFiasco => individualThrowFiasco.GetLocalizedText();

        public string Failure => failure.GetLocalizedText();

        public string Success => success.GetLocalizedText();

        public string GenericXpAlterationLog => genericXpAlterationLog.GetLocalizedText();

        public string Roll => roll.GetLocalizedText();

        private void OnValidate()
        {

        }
    }
}
