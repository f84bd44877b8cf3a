/*
 * Holds the texts for a rolled action that can fail. Everything shared forwards to a referenced
 * BasicFailableMessageContainer, and only one extra morale-loss log line lives in this asset,
 * localized on each read.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Messages.Containers {
    public class IntimidateMessageContainer : ScriptableObject, IIntimidateMessageContainer, IBasicFailableMessageContainer {
        [SerializeField] private BasicFailableMessageContainer basicMessageContainer = null;

        [SerializeField]
        private LocalizableText logMoraleLoss = null;


        /// <summary>
        /// All seven shared properties read through basicMessageContainer with no null check.
        /// </summary>
        public CombatMessageTemplate Failure => basicMessageContainer.Failure;

        public CombatMessageTemplate PrimarySuccess => basicMessageContainer.PrimarySuccess;

        public string Opening => basicMessageContainer.Opening;

        public string PrimaryRollTitle => basicMessageContainer.PrimaryRollTitle;

        public string PrimaryRollModifierTitle => basicMessageContainer.PrimaryRollModifierTitle;

        public string LogPrimaryRoll => basicMessageContainer.LogPrimaryRoll;

        public Modifiers.IModifierDescriptorSet ModifierDescriptors => basicMessageContainer.ModifierDescriptors;

        /// <summary>
        /// The only text this asset stores itself.
        /// </summary>
        public string LogMoraleLoss => logMoraleLoss.GetLocalizedText();

        private void OnValidate() { }
    }
}
