/*
 * A Unity asset describing one ability tier: the id that range lookups and saved quantity records
 * match against, localized instructions, and references to its quantity and range settings assets.
 * AbilityTierRangeCalculator selects a tier's RangeSettings by comparing this Id.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    public class AbilityTierConfiguration : ScriptableObject, IAbilityTierConfiguration
    {
        [SerializeField]
        private string id;
        [SerializeField]
        private LocalizableText instructions;
        [SerializeField]
        private AbilityTierQuantityConfiguration quantitySettings;
        [SerializeField]
        private AbilityTierRangeConfiguration rangeSettings;

        public string Id => id;

        /// <summary>
        /// Resolved through GetLocalizedText on every read, not cached.
        /// </summary>
        public string Instructions => instructions.GetLocalizedText();

        public IAbilityTierQuantityConfiguration QuantitySettings => quantitySettings;

        public IAbilityTierRangeConfiguration RangeSettings => rangeSettings;

        private void OnValidate()
        {
        }
    }    
}
