/*
 * Stores the inspector-edited list of ability name entries and, when the asset is enabled, indexes
 * it into a dictionary keyed by identifier for fast lookup.
 */
using UnityEngine;
using System.Collections.Generic;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Characters.Abilities {
    public class AbilityNamesSet : ScriptableObject {
        [SerializeField, Tooltip("Full set of ability name localization keys and identifiers")]
        private List<AbilityNameCode> abilityNames;

        /// <summary>
        /// Built only in OnEnable and never saved, so edits to the list after enabling are not seen
        /// until the next enable.
        /// </summary>
        [System.NonSerialized] private Dictionary<string, AbilityNameCode> fastSearchAbilityNames;

        private void OnEnable() {
            fastSearchAbilityNames = new Dictionary<string, AbilityNameCode>();

            foreach(var nameCode in abilityNames) {
                // With duplicate identifiers only the first entry in list order is kept; later
                // ones are silently skipped.
                if (!fastSearchAbilityNames.ContainsKey(nameCode.AbilityId)) {
                    fastSearchAbilityNames.Add(nameCode.AbilityId, nameCode);
                }
            }
        }

        public AbilityNameCode GetAbilityName(string abilityId) {
            // Throws KeyNotFoundException for an identifier that is not in the list.
            return fastSearchAbilityNames[abilityId];
        }

        private void OnValidate() {
        }
	}
}
