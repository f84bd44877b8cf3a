/*
 * Looks up an ability's localized full or short name by identifier, handing the search to an
 * AbilityNamesSet asset and reading the matching entry's translated property.
 */
using UnityEngine;

namespace Vellezo.Cent.Characters.Abilities {
    public class AbilityNameRetriever : ScriptableObject, IAbilityNameRetriever {
        [SerializeField] private AbilityNamesSet abilityNames;

        public string GetTranslatedName(string abilityId) {
            return GetNameCode(abilityId).TranslatedName;
        }

        public string GetTranslatedShortName(string abilityId) {
            return GetNameCode(abilityId).TranslatedShortName;
        }

        /// <summary>
        /// An unknown identifier makes the set's dictionary indexer throw, so both public methods
        /// throw for it too.
        /// </summary>
        private AbilityNameCode GetNameCode(string abilityId) {
            return abilityNames.GetAbilityName(abilityId);
        }
    }
}
