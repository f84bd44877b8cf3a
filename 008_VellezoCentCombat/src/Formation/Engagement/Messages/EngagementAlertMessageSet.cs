/*
 * Stores the two localizable alert texts shown when the player formation is routed, one for loss
 * of cohesion and one for too few remaining personnel. Each property calls GetLocalizedText every
 * time it is read.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.Messages {
    public class EngagementAlertMessageSet : ScriptableObject {
        [SerializeField, Tooltip("Message displayed when the Player formation is routed because of cohesion")]
        private LocalizableText playerRoutedCohesion;
        [SerializeField, Tooltip("Message displayed when the Player formation is routed because of insufficient remaining personnel")]
        private LocalizableText playerRoutedSize;

        public string PlayerRoutedCohesion { get { return playerRoutedCohesion.GetLocalizedText(); } }
        public string PlayerRoutedSize { get { return playerRoutedSize.GetLocalizedText(); } }

        private void OnValidate() {
        }
    }
}
