/*
 * Gathers the message texts one combat action uses into a ScriptableObject asset. The opening,
 * roll titles, roll log and success or failure templates come from a referenced
 * BasicFailableMessageContainer, and the morale and too-defensive log lines come from a referenced
 * ConsequencesMessageContainer. Only the resistance texts are stored in this asset. Every property
 * either forwards to one of those sub-assets or calls GetLocalizedText on each read, so nothing is
 * cached, and an edit to a shared sub-asset shows up in every container that references it.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Messages.Containers {
    /// <summary>
    /// Implements four interfaces at once, so callers can take it as any one of them. The shared
    /// interfaces are met by forwarding to sub-assets, not by copies of their fields.
    /// </summary>
    public class BashMessageContainer : ScriptableObject, IBashMessageContainer, IResistableMessageContainer, IBasicFailableMessageContainer, IConsequencesMessageContainer {
        // IBasicFailableMessageContainer
        [SerializeField] private BasicFailableMessageContainer basicMessageContainer = null;

        // IResistableMessageContainer
        [SerializeField, Space(10), Tooltip("Messages used to show that a Feint was Resisted by its victim")]
        private CombatMessageTemplate resisted = null;

        [SerializeField, Tooltip("Messages used to show that Overcome Resistance succeeded")]
        private CombatMessageTemplate resistanceOvercome = null;

        [SerializeField]
        private LocalizableText logOvercomeResRoll = null;

        [SerializeField]
        private LocalizableText overcomeResRollTitle = null;

        [SerializeField]
        private LocalizableText overcomeResModifierTitle = null;

        // IConsequencesMessageContainer
        [SerializeField, Space(10)]
        private ConsequencesMessageContainer consequencesMessageContainer = null;


        /// <summary>
        /// These seven properties read straight through basicMessageContainer with no null check,
        /// so that reference has to be assigned in the asset before any of them is read.
        /// </summary>
        public CombatMessageTemplate Failure => basicMessageContainer.Failure;

        public CombatMessageTemplate PrimarySuccess => basicMessageContainer.PrimarySuccess;

        public string Opening => basicMessageContainer.Opening;

        public string PrimaryRollTitle => basicMessageContainer.PrimaryRollTitle;

        public string PrimaryRollModifierTitle => basicMessageContainer.PrimaryRollModifierTitle;

        public string LogPrimaryRoll => basicMessageContainer.LogPrimaryRoll;

        public Modifiers.IModifierDescriptorSet ModifierDescriptors => basicMessageContainer.ModifierDescriptors;

        /// <summary>
        /// Resisted and ResistanceOvercome return the template objects themselves, and the caller
        /// picks QuickMessage or LogMessage from them.
        /// </summary>
        public CombatMessageTemplate Resisted => resisted;

        public CombatMessageTemplate ResistanceOvercome => resistanceOvercome;

        /// <summary>
        /// The three overcome-resistance texts are this asset's own fields and are localized again
        /// on each read.
        /// </summary>
        public string LogOvercomeResRoll => logOvercomeResRoll.GetLocalizedText();

        public string OvercomeResRollTitle => overcomeResRollTitle.GetLocalizedText();

        public string OvercomeResModifierTitle => overcomeResModifierTitle.GetLocalizedText();

        /// <summary>
        /// The five consequence texts forward to consequencesMessageContainer, an asset that other
        /// containers can reference as well.
        /// </summary>
        public string LogMoraleLossByHealth => consequencesMessageContainer.LogMoraleLossByHealth;

        public string LogTooDefensiveAverted => consequencesMessageContainer.LogTooDefensiveAverted;

        public string LogTooDefensiveLoss => consequencesMessageContainer.LogTooDefensiveLoss;

        public string LogTooDefensiveRollTitle => consequencesMessageContainer.LogTooDefensiveRollTitle;

        public string LogTooDefensiveRollMessage => consequencesMessageContainer.LogTooDefensiveRollMessage;

        private void OnValidate() { }
    }
}
