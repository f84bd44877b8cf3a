/*
 * Gathers one action's message texts into a ScriptableObject asset. The shared opening, roll and
 * success or failure texts forward to a referenced BasicFailableMessageContainer, and the morale
 * and too-defensive lines forward to a referenced ConsequencesMessageContainer. The resistance
 * templates, the overcome-resistance roll texts and two further log texts are fields of this
 * asset. Nothing is cached: forwarded properties read the sub-asset each time, and own texts call
 * GetLocalizedText on each read.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Messages.Containers {
    /// <summary>
    /// Uses the same layout as the other resistable containers and adds logFailureNoLoss and
    /// lackingStanceReduction to meet IFeintMessageContainer.
    /// </summary>
    public class FeintMessageContainer : ScriptableObject, IFeintMessageContainer, IResistableMessageContainer, IBasicFailableMessageContainer, IConsequencesMessageContainer {
        // IBasicFailableMessageContainer
        [SerializeField] private BasicFailableMessageContainer basicMessageContainer = null;

        // IResistableMessageContainer
        [SerializeField, Space(10), Tooltip("Messages used to show that a Feint was Resisted by its victim")]
        private CombatMessageTemplate resisted = null;

        /// <summary>
        /// resisted and resistanceOvercome are full templates, each with a quick form and a log
        /// form. The three LocalizableText fields after them are the single lines for the
        /// overcome-resistance roll.
        /// </summary>
        [SerializeField, Tooltip("Messages used to show that Overcome Resistance succeeded")]
        private CombatMessageTemplate resistanceOvercome = null;

        [SerializeField]
        private LocalizableText logOvercomeResRoll = null;

        [SerializeField]
        private LocalizableText overcomeResRollTitle = null;

        [SerializeField]
        private LocalizableText overcomeResModifierTitle = null;

        // IFeintMessageContainer
        [SerializeField]
        private LocalizableText logFailureNoLoss = null;

        [SerializeField]
        private LocalizableText lackingStanceReduction = null;

        // IConsequencesMessageContainer
        [SerializeField, Space(10)]
        private ConsequencesMessageContainer consequencesMessageContainer = null;


        /// <summary>
        /// These seven properties read through basicMessageContainer with no null check, so that
        /// reference has to be set in the asset before any of them is read.
        /// </summary>
        public CombatMessageTemplate Failure => basicMessageContainer.Failure;

        public CombatMessageTemplate PrimarySuccess => basicMessageContainer.PrimarySuccess;

        public string Opening => basicMessageContainer.Opening;

        public string PrimaryRollTitle => basicMessageContainer.PrimaryRollTitle;

        public string PrimaryRollModifierTitle => basicMessageContainer.PrimaryRollModifierTitle;

        public string LogPrimaryRoll => basicMessageContainer.LogPrimaryRoll;

        public Modifiers.IModifierDescriptorSet ModifierDescriptors => basicMessageContainer.ModifierDescriptors;

        /// <summary>
        /// Returns the template objects themselves, not resolved strings; the caller chooses the
        /// quick or log form.
        /// </summary>
        public CombatMessageTemplate Resisted => resisted;

        public CombatMessageTemplate ResistanceOvercome => resistanceOvercome;

        public string LogOvercomeResRoll => logOvercomeResRoll.GetLocalizedText();

        public string OvercomeResRollTitle => overcomeResRollTitle.GetLocalizedText();

        public string OvercomeResModifierTitle => overcomeResModifierTitle.GetLocalizedText();

        /// <summary>
        /// The two texts specific to this container, localized again on each read.
        /// </summary>
        public string LogFailureNoLoss => logFailureNoLoss.GetLocalizedText();

        public string LackingStanceReduction => lackingStanceReduction.GetLocalizedText();

        /// <summary>
        /// The five consequence lines come from the shared ConsequencesMessageContainer asset, so
        /// editing that asset changes them here and in any other container that references it.
        /// </summary>
        public string LogMoraleLossByHealth => consequencesMessageContainer.LogMoraleLossByHealth;

        public string LogTooDefensiveAverted => consequencesMessageContainer.LogTooDefensiveAverted;

        public string LogTooDefensiveLoss => consequencesMessageContainer.LogTooDefensiveLoss;

        public string LogTooDefensiveRollTitle => consequencesMessageContainer.LogTooDefensiveRollTitle;

        public string LogTooDefensiveRollMessage => consequencesMessageContainer.LogTooDefensiveRollMessage;

        private void OnValidate() { }
    }
}
