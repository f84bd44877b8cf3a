/*
 * Pairs a brief message with a full log message, both LocalizableText, serialized inline in
 * whichever asset holds the template. Each property calls GetLocalizedText again on every read,
 * and nothing is cached.
 */
using System;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Messages {
    [Serializable]
    public class CombatMessageTemplate {
        [SerializeField, Tooltip("Brief message localization key")]
        private LocalizableText quickMessage = null;

        [SerializeField, Tooltip("Full log message localization key")]
        private LocalizableText logMessage = null;

        public string QuickMessage => quickMessage.GetLocalizedText();

        public string LogMessage => logMessage.GetLocalizedText();
    }
}
