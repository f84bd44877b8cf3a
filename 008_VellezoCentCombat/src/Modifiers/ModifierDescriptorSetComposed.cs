/*
 * Merges several descriptor set assets into one id-to-name dictionary built in OnEnable, so
 * GetDescriptor is a single dictionary lookup followed by localization.
 */
using Vellezo.Cent.Localization;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Combat.Modifiers
{
    [CreateAssetMenu(fileName = "Composed Modifier Descriptor Set", menuName = "Cent/Combat/Modifier Descriptor Set Composed")]
    public class ModifierDescriptorSetComposed : ScriptableObject, IModifierDescriptorSet
    {
        [SerializeField]
        private List<ModifierDescriptorSet> descriptorSets;

        /// <summary>
        /// Not serialized: it is rebuilt from descriptorSets each time the asset is enabled, so ids
        /// added to the sets appear here only after the next rebuild.
        /// </summary>
        [NonSerialized]
        private Dictionary<string, LocalizableText> globalDescriptors;

        public string GetDescriptor(string descriptorId)
        {
            return globalDescriptors[descriptorId].GetLocalizedText();
        }

        void OnEnable()
        {
            globalDescriptors = new Dictionary<string, LocalizableText>();
            foreach (var set in descriptorSets)
            {
                this.AddSetToDictionary(set);
            }
        }

        private void AddSetToDictionary(ModifierDescriptorSet set)
        {
            foreach (var descriptor in set.Descriptors)
            {
                // Dictionary.Add throws on a repeated key, so ids must be unique across all the
                // composed sets, not only within one set.
                this.globalDescriptors.Add(descriptor.Id, descriptor.DescriptorName);
            }
        }

        void OnValidate()
        {
        }
    }
}
