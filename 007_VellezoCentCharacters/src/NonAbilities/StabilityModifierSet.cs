/*
 * Asset listing the known stability modifier types and offering lookup by id. The lookup
 * dictionary is built in OnEnable, so GetById works only after the asset has been enabled.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Characters.NonAbilities
{
    public class StabilityModifierSet : ScriptableObject, IStabilityModifierSet
    {
        [SerializeField, Tooltip("Modifier caused by Share Hardships")]
        StabilityModifierType shareHardships;

        [SerializeField, Tooltip("Modifier caused by slaves")]
        StabilityModifierType slaves;

        /// <summary>
        /// This is not serialized and is rebuilt from the serialized fields on each enable.
        /// </summary>
        [NonSerialized]
        protected Dictionary<string, StabilityModifierType> searchableModifiers;

        public StabilityModifierType ShareHardships { get => shareHardships; }
        public StabilityModifierType Slaves { get => slaves; }

        /// <summary>
        /// An unknown id logs a warning and returns null.
        /// </summary>
        public StabilityModifierType GetById(string id)
        {
            if (!searchableModifiers.ContainsKey(id))
            {
                Debug.LogWarning("Stability modifier with id \"" + id + "\" was not found");
                return null;
            }
            return searchableModifiers[id];
        }

        private void OnEnable()
        {
            searchableModifiers = new Dictionary<string, StabilityModifierType>();
            // Dictionary.Add throws on a repeated key, so the two modifier types need distinct
            // ids.
            searchableModifiers.Add(shareHardships.Id, shareHardships);
            searchableModifiers.Add(slaves.Id, slaves);
        }

        void OnValidate()
        {
        }
    }
}
