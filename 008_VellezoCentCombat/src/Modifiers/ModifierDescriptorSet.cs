/*
 * Asset holding a list of modifier descriptors that is edited in the inspector; GetDescriptor
 * finds the first descriptor whose Id matches and returns the localized text of its name.
 */
using Vellezo.Cent.Localization;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.Combat.Modifiers
{
    [CreateAssetMenu(fileName = "Modifier Descriptors", menuName = "Cent/Combat/Modifier Descriptor Set")]
    public class ModifierDescriptorSet : ScriptableObject, IModifierDescriptorSet
    {
        [SerializeField]
        private List<ModifierDescriptor> descriptors;

        /// <summary>
        /// Returns the serialized list itself, which ModifierDescriptorSetComposed walks when it
        /// builds its lookup.
        /// </summary>
        public IEnumerable<ModifierDescriptor> Descriptors => descriptors; 

        public string GetDescriptor(string descriptorId)
        {
            return descriptors
                .FirstOrDefault(d => d.Id == descriptorId)
                .DescriptorName.GetLocalizedText();
        }

        void OnValidate()
        {
        }
    }
}
