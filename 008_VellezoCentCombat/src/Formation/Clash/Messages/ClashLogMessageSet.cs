using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Clash.Messages
{

    /// <summary>
    /// Holds the localized log message templates for Formations.
    /// The synthax is {0}, {1}, etc. with {0} the first argument of the log function.
    /// </summary>
    public class ClashLogMessageSet : ScriptableObject
    {
        #region Fields
        #region Inspector

        /// <summary>
        /// Each property below reads its text through GetLocalizedText on every access, so the
        /// result follows the current language and is never cached here.
        /// </summary>
        [SerializeField]
        [Tooltip("Describes the attempt to seize the Initiative")]
        private LocalizableText initiativeAttempt = default;
        [SerializeField]
        [Tooltip("Describes the attempt to gain Momentum")]
        private LocalizableText momentumAttempt = default;
        [SerializeField]
        [Tooltip("Describes the attempt to press the Advantage")]
        private LocalizableText advantageAttempt = default;
        /// <summary>
        /// Unlike its neighbours this template carries no tooltip; its property reports a raw,
        /// unaltered roll.
        /// </summary>
        [SerializeField]
        private LocalizableText rollString = default;
        [SerializeField]
        [Tooltip("Title opening a section in the log showing Determination alterations to both sides because of the Opening Hail of missiles")]
        private LocalizableText determinationByHail = default;
        [SerializeField]
        [Tooltip("Title opening a section in the log showing Determination alterations to both sides because of Commitment")]
        private LocalizableText determinationByCommitment = default;
        [SerializeField]
        [Tooltip("Title opening a section in the log showing Determination alterations to both sides because of damage inflicted")]
        private LocalizableText determinationByDamage = default;
        [SerializeField]
        [Tooltip("Message reporting a Determination loss because of Imbalance")]
        private LocalizableText determinationByImbalance = default;
        [SerializeField]
        [Tooltip("Shows the damage inflicted to a Battalion during the clash")]
        private LocalizableText damage = default;
        [SerializeField]
        [Tooltip("Describes the damage suffered by a Battalion because of Imbalance")]
        private LocalizableText damageByImbalance = default;
        [SerializeField]
        [Tooltip("Describes the damage suffered by a Battalion because of an excessive shift in Commitment")]
        private LocalizableText damageByCommitmentShift = default;
        [SerializeField]
        [Tooltip("Describes the damage suffered by a Battalion because it used the Pivot Special Order")]
        private LocalizableText damageByPivot = default;
        [SerializeField]
        [Tooltip("Describes the damage suffered by a Battalion because of individual conflicts")]
        private LocalizableText damageByIndividualConflicts = default;
        [SerializeField]
        [Tooltip("Describes the loss of Morale at the end of a round because of Determination difference")]
        private LocalizableText moraleLoss = default;
        /// <summary>
        /// The Space attributes only group fields in the inspector and have no runtime effect.
        /// </summary>
        [Space(10f)]
        [SerializeField]
        [Tooltip("Message used to explain that there was has been no clash")]
        private LocalizableText noClash = default;
        [SerializeField]
        [Tooltip("Message showing the Momentum gain without a clash")]
        private LocalizableText noClashMomentum = default;
        [Space(10f)]
        [SerializeField]
        [Tooltip("A simple string describing the alteration of a value for a formation")]
        private LocalizableText formationValueAlteration = default;
        [SerializeField]
        [Tooltip("A simple string describing the alteration of a value for the player's formation leader")]
        private LocalizableText leaderValueAlteration = default;
        [SerializeField]
        [Tooltip("A string explaining that the leader of the player's formation is avoiding the first line too often")]
        private LocalizableText leaderCowardMessage = default;
        [SerializeField]
        [Tooltip("Describes the penalty applied to a scared Signifer")]
        private LocalizableText signiferScared = default;
        [SerializeField]
        [Tooltip("Describes the penalty applied when a formation's Standard Bearer falls")]
        private LocalizableText standardBearerKo = default;


        /// <summary>
        /// Failure and Success carry no tooltip; they are read through the properties of the same
        /// names.
        /// </summary>
        [SerializeField]
        private LocalizableText failure = default;
        [SerializeField]
        private LocalizableText success = default;

        #endregion Inspector

        #endregion Fields

        #region Properties


        /// <summary>Describes the attempt to seize the Initiative.</summary>
        public string InitiativeAttempt { get { return initiativeAttempt.GetLocalizedText(); } }
        /// <summary>Describes the attempt to seize the Momentum.</summary>
        public string MomentumAttempt { get { return momentumAttempt.GetLocalizedText(); } }
        /// <summary>Describes the attempt to prove the Advantage.</summary>
        public string AdvantageAttempt { get { return advantageAttempt.GetLocalizedText(); } }
        /// <summary>Tells the result of a raw, non-altered roll.</summary>
        public string RollString { get { return rollString.GetLocalizedText(); } }
        /// <summary>
        /// Message titling the section in the log where is provided
        /// how the Hail affected the formations' Determinations.
        /// </summary>
        public string DeterminationByHail { get { return determinationByHail.GetLocalizedText(); } }
        /// <summary>
        /// Message titling the section in the log where is provided
        /// how the Commitments affected the formations' Determinations.
        /// </summary>
        public string DeterminationByCommitment { get { return determinationByCommitment.GetLocalizedText(); } }
        /// <summary>
        /// Message titling the section in the log where is provided
        /// how the damage inflicted affected the formations' Determinations.
        /// </summary>
        public string DeterminationByDamage { get { return determinationByDamage.GetLocalizedText(); } }
        /// <summary>
        /// Message describing the imbalance of Determination affecting a formation
        /// because of a notable superiority by the opponent.
        /// This is a fatigue factor, not a Damage.
        /// </summary>
        public string DeterminationByImbalance { get { return determinationByImbalance.GetLocalizedText(); } }
        /// <summary>Message describing the damage inflicted to a Battalion during a Clash</summary>
        public string Damage { get { return damage.GetLocalizedText(); } }
        /// <summary>Message describing the damage suffered by a formation because of an imbalance.</summary>
        public string DamageByImbalance { get { return damageByImbalance.GetLocalizedText(); } }
        /// <summary>
        /// Message describing the damage suffered by a formation
        /// because of significant Commitment shift.
        /// </summary>
        public string DamageByCommitmentShift { get { return damageByCommitmentShift.GetLocalizedText(); } }
        /// <summary>
        /// Message describing the damage suffered by a formation
        /// because of significant Commitment shift due to the use of the Pivot Special Order.
        /// </summary>
        public string DamageByPivot { get { return damageByPivot.GetLocalizedText(); } }
        /// <summary>
        /// Message describing the damage suffered by a formation
        /// because of defensive penalties exploited in an Individual Conflict.
        /// </summary>
        public string DamageByIndividualConflicts { get { return damageByIndividualConflicts.GetLocalizedText(); } }
        /// <summary>Message explaining the lack of clash on a turn.</summary>
        public string NoClash { get { return noClash.GetLocalizedText(); } }
        /// <summary>Message explaining that Momentum is given to a formation because of a lack of clash.</summary>
        public string NoClashMomentum { get { return noClashMomentum.GetLocalizedText(); } }
        /// <summary>
        /// Simple message describing the alteration of a value for a formation.
        /// </summary>
        public string FormationValueAlteration { get { return formationValueAlteration.GetLocalizedText(); } }
        /// <summary>
        /// Simple message describing the alteration of a value for the player's formation leader.
        /// Slightly different from a classic value alteration message.
        /// </summary>
        public string LeaderValueAlteration { get { return leaderValueAlteration.GetLocalizedText(); } }
        /// <summary>
        /// Message explaining that the player's formation leader is avoiding
        /// the first line of combat too often.
        /// </summary>
        public string LeaderCowardMessage { get { return leaderCowardMessage.GetLocalizedText(); } }
        /// <summary>
        /// Message describing the penalty applied to Morale for a scared Signifer.
        /// </summary>
        public string SigniferScared { get { return signiferScared.GetLocalizedText(); } }
        /// <summary>
        /// Message describing the penalty applied to Morale
        /// when the formation's Standard Bearer loses consciousness.
        /// </summary>
        public string StandardBearerKo { get { return standardBearerKo.GetLocalizedText(); } }

        /// <summary>
        /// Plain outcome words, looked up again on each read like the other templates.
        /// </summary>
        public string Failure { get { return failure.GetLocalizedText(); } }
        public string Success { get { return success.GetLocalizedText(); } }

        /// <summary>
        /// Message explaining the penalty to Morale when a formation
        /// has no Determination advantage and suffers the opposite situation.
        /// </summary>
        public string MoraleLoss { get { return moraleLoss.GetLocalizedText(); } }

        #endregion Properties

        #region Methods

        #region Unity Methods

        /// <summary>
        /// Empty on purpose of nothing; Unity calls it when inspector values change, and no check
        /// runs here.
        /// </summary>
        private void OnValidate()
        {
        }

        #endregion Unity Methods

        #endregion Methods
    }

}
