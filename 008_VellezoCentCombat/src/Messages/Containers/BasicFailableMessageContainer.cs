/*
 * Holds the texts shared by actions that roll and can fail: an opening line, success and failure
 * templates, roll and modifier titles, a roll log line and a set of modifier descriptors. Other
 * containers reference one of these assets and forward their matching properties to it, so one
 * asset can serve several of them.
 */
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Localization;
using UnityEngine;
using UnityEngine.Serialization;

namespace Vellezo.Cent.Combat.Messages.Containers {
    [CreateAssetMenu(fileName = "Basic Message Container", menuName = "Cent/Combat/Message/Containers/Basic Failable")]
    public class BasicFailableMessageContainer : ScriptableObject, IBasicFailableMessageContainer {
        [SerializeField]
        private LocalizableText opening = null;

        /// <summary>
        /// FormerlySerializedAs makes Unity load a value stored under the field name success into
        /// primarySuccess, so assets that still hold that key keep their template. Removing the
        /// attribute would leave those assets' template empty.
        /// </summary>
        [SerializeField, FormerlySerializedAs("success")]
        private CombatMessageTemplate primarySuccess = null;

        [SerializeField]
        private CombatMessageTemplate failure = null;

        [SerializeField, Space(10)]
        private LocalizableText primaryRollTitle = null;

        [SerializeField]
        private LocalizableText logPrimaryRoll = null;

        [SerializeField]
        private LocalizableText primaryModifierTitle = null;

        /// <summary>
        /// Serialized as the concrete ModifierDescriptorSetComposed, but callers see it only as
        /// IModifierDescriptorSet.
        /// </summary>
        [SerializeField]
        private ModifierDescriptorSetComposed modifierDescriptors = null;


        public string PrimaryRollTitle => primaryRollTitle.GetLocalizedText();

        public string LogPrimaryRoll => logPrimaryRoll.GetLocalizedText();

        public string PrimaryRollModifierTitle => primaryModifierTitle.GetLocalizedText();

        public IModifierDescriptorSet ModifierDescriptors => modifierDescriptors;

        public CombatMessageTemplate PrimarySuccess => primarySuccess;

        public CombatMessageTemplate Failure => failure;

        public string Opening => opening.GetLocalizedText();

        private void OnValidate() {
        }
    }
}
