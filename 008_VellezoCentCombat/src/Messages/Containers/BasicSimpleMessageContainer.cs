/*
 * Holds the texts for an action with no roll: an opening, one brief and one log message, a title
 * for its no-roll modifier, and descriptor sets for modifiers and potential outcomes. Unlike the
 * failable container, it keeps its quick and log messages as two separate LocalizableText fields
 * rather than a CombatMessageTemplate. Every text is localized on each read.
 */
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Messages.Containers {
    [CreateAssetMenu(fileName = "Basic Simple Message Container", menuName = "Cent/Combat/Message/Containers/Basic Simple")]
    public class BasicSimpleMessageContainer : ScriptableObject, IBasicSimpleMessageContainer {
        [SerializeField]
        private LocalizableText opening = null;

        [SerializeField]
        private LocalizableText quickMessage = null;

        [SerializeField]
        private LocalizableText logMessage = null;

        [SerializeField, Space(10), Tooltip("Title shown for the main action modifier, which involves no roll")]
        private LocalizableText noRollModifierTitle = null;

        /// <summary>
        /// Stored as the concrete ModifierDescriptorSet and PotentialOutcomesDescriptorSet; the
        /// properties expose them only through their interfaces.
        /// </summary>
        [SerializeField, Space(10)]
        private ModifierDescriptorSet modifierDescriptors = null;

        [SerializeField]
        private PotentialOutcomesDescriptorSet potentialOutcomesDescriptors = null;


        public string Opening => opening.GetLocalizedText();

        public string QuickMessage => quickMessage.GetLocalizedText();

        public string LogMessage => logMessage.GetLocalizedText();

        public string NoRollModifierTitle => noRollModifierTitle.GetLocalizedText();

        public IModifierDescriptorSet ModifierDescriptors => modifierDescriptors;

        public IPotentialOutcomesDescriptorSet PotentialOutcomesDescriptors => potentialOutcomesDescriptors;

        private void OnValidate() { }
    }
}
