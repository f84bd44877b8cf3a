/*
 * Asset holding three localizable messages about Fatigue changes, read as plain strings through
 * its properties.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.Notices
{
    public class ExtraNoticeSet : ScriptableObject
    {
        /// <summary>
        /// The properties dereference these fields without a check, so each must be assigned in the
        /// asset.
        /// </summary>
        [SerializeField]
        [Tooltip("A message informing the user that lack of rest has increased Fatigue")]
        private LocalizableText lackRestIncrement;
        [Space]
        [SerializeField]
        [Tooltip("A message informing the user that hunger has increased Fatigue")]
        private LocalizableText hungerIncrement;
        [SerializeField]
        [Tooltip("A message informing the user that hunger has still persists despite a general reduction of Fatigue of different origin")]
        private LocalizableText hungerPersist;



        /// <summary>
        /// Nothing is cached here; every read calls GetLocalizedText on the serialized text.
        /// </summary>
        public string LackRestIncrement => lackRestIncrement.GetLocalizedText();
        public string HungerIncrement => hungerIncrement.GetLocalizedText();
        public string HungerPersist => hungerPersist.GetLocalizedText();



        void OnValidate()
        {
            // this only has anything to do if we need to subscribe from the editor for testing
        }
    }
}
