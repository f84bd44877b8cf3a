/*
 * Holds five consequence log texts: morale loss tied to health, plus the too-defensive check with
 * its loss, averted, roll-title and roll-message lines. Several action containers reference one
 * such asset and forward to it, so a single edit reaches them all.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Messages.Containers {
    public class ConsequencesMessageContainer : ScriptableObject, IConsequencesMessageContainer {
        [SerializeField]
        private LocalizableText logMoraleLossByHealth = null;

        [SerializeField]
        private LocalizableText logTooDefensiveLoss = null;

        [SerializeField]
        private LocalizableText logTooDefensiveAverted = null;

        [SerializeField]
        private LocalizableText logTooDefensiveRollTitle = null;

        [SerializeField]
        private LocalizableText logRollMessage = null;


        public string LogMoraleLossByHealth => logMoraleLossByHealth.GetLocalizedText();

        public string LogTooDefensiveLoss => logTooDefensiveLoss.GetLocalizedText();

        public string LogTooDefensiveAverted => logTooDefensiveAverted.GetLocalizedText();

        public string LogTooDefensiveRollTitle => logTooDefensiveRollTitle.GetLocalizedText();

        /// <summary>
        /// LogTooDefensiveRollMessage reads the field logRollMessage; the asset stores the value
        /// under the field's name, not the property's.
        /// </summary>
        public string LogTooDefensiveRollMessage => logRollMessage.GetLocalizedText();

        private void OnValidate() { }
    }
}
