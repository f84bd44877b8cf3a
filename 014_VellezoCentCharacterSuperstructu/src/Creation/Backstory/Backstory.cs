/*
 * A Unity asset that holds one selectable character backstory. It stores an id, a localizable name
 * and description, a requirement set, a modifier set, and extra text shown alongside each of those
 * two lists. Its text properties return strings already resolved through localization. The
 * requirement and modifier sets are handed out unchanged, with the requirement set typed as its
 * interface.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.CharacterSuperstructure.Creation.Formatters;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Localization;
using UnityEngine;
using UnityEngine.Serialization;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Backstory
{
    public class Backstory : ScriptableObject, IBackstory
    {

        [SerializeField]
        private string id;
        /// <summary>
        /// FormerlySerializedAs lets Unity load assets saved under the older field name into this
        /// field. Renaming it again needs the same attribute, or existing asset data would not be
        /// read back.
        /// </summary>
        [SerializeField, FormerlySerializedAs("backgroundName")]
        private LocalizableText backstoryName;
        [SerializeField]
        private LocalizableText description;
        [Header("Requirements"), SerializeField]
        private BackstoryRequirementSet requirements;
        [SerializeField, Tooltip("This will always appear in description of the requirements for this background, to give the player extra information")]
        private LocalizableText requirementsExtraDescription;
        [Header("Modifiers"), SerializeField]
        private ModifierSet modifiers;
        [SerializeField, FormerlySerializedAs("extraModifiersDescription"), Tooltip("This will always appear in description of the modifiers for this background, to give the player extra information")]
        private LocalizableText modifiersExtraDescription;

        public string Id => id;
        /// <summary>
        /// Each read calls GetLocalizedText again; nothing is cached here.
        /// </summary>
        public string BackstoryName => backstoryName.GetLocalizedText();
        public string Description => description.GetLocalizedText();
        public string ExtraRequirementsDescription => requirementsExtraDescription.GetLocalizedText();
        public string ExtraModifiersDescription => modifiersExtraDescription.GetLocalizedText();
        public ModifierSet Modifiers => modifiers;
        public IBackstoryRequirementSet Requirements => requirements;

        private void OnValidate()
        {
            
        }
    }
}
