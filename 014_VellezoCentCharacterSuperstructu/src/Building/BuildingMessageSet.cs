/*
 * Holds localizable texts for the Building minigame and returns each as a string localized at the
 * moment its property is read, so nothing is cached here. BuildingMessageProducer composes the
 * maximum production roll log from the title and roll texts, fills in the push penalty text, and
 * returns the insufficient production warning as it is. Every field starts null, so each must be
 * assigned on the asset before its property is read.
 */
using UnityEngine;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.CharacterSuperstructure.Building {
    
    /// <summary>
    /// Contains localized messages that inform the player about specific outcomes/states of the Building minigame.
    /// </summary>
    public class BuildingMessageSet : ScriptableObject {
        [SerializeField]
        private LocalizableText maxProductionRollTitle = null;
        [SerializeField]
        private LocalizableText rollMessage = null;
        /// <summary>
        /// Template whose NAME and VAL parameters BuildingMessageProducer fills with the troop
        /// opinion's name and the XP change.
        /// </summary>
        [SerializeField]
        private LocalizableText pushPenalty = null;

        [Space]
        [SerializeField]
        private LocalizableText completionSuccessful = null;
        [SerializeField]
        private LocalizableText completionFailed = null;
        [SerializeField]
        private LocalizableText xpChangeTemplate = null;

        [Space]
        [SerializeField] [Tooltip("Informs the user that Potential ENG has increased")]
        private LocalizableText potentialEngineeringImprovement = null;
        [SerializeField] [Tooltip("Informs the user that Potential ENG could not increase because its value is already too high for the current Building Difficulty")]
        private LocalizableText potentialEngineeringTooHigh = null;

        [Space]
        [SerializeField][Tooltip("Message shown in the rare circumstance in which the standard production for a turn is insufficient and the minigame cannot continue")]
        private LocalizableText insufficientProductionWarning = null;

        public string MaxProductionRollTitle => maxProductionRollTitle.GetLocalizedText ();
        public string RollMessage => rollMessage.GetLocalizedText ();
        public string PushPenalty => pushPenalty.GetLocalizedText ();

        public string CompletionSuccessful => completionSuccessful.GetLocalizedText ();
        public string CompletionFailed => completionFailed.GetLocalizedText ();
        public string XpChangeTemplate => xpChangeTemplate.GetLocalizedText ();

        public string PotentialEngineeringImprovement => potentialEngineeringImprovement.GetLocalizedText ();
        public string PotentialEngineeringTooHigh => potentialEngineeringTooHigh.GetLocalizedText ();

        public string InsufficientProductionWarning => insufficientProductionWarning.GetLocalizedText ();

        private void OnValidate () {
        }
    }
}
