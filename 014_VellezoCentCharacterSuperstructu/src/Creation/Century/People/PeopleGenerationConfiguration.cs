/*
 * A Unity asset that stores the ability tier settings and the range used for abilities outside any
 * tier. It exposes both read-only through IPeopleGenerationConfiguration.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    public class PeopleGenerationConfiguration : ScriptableObject, IPeopleGenerationConfiguration
    {
        /// <summary>
        /// The list's serialized order is the order used when building each ability's tiers.
        /// TierSettings hands out this same list, not a copy.
        /// </summary>
        [SerializeField, Tooltip("The settings of all Tiers")]
        private List<AbilityTierConfiguration> tierSettings;

        /// <summary>
        /// Exposed as AverageRange.
        /// </summary>
        [SerializeField, Tooltip("The Ability generation range used for abilities assigned to no tiers")]
        private AbilityTierRangeConfiguration averageRange;
         
        public IReadOnlyCollection<IAbilityTierConfiguration> TierSettings { get => tierSettings; }
        public IAbilityTierRangeConfiguration AverageRange { get => averageRange; }

        private void OnValidate()
        {

        }
    }
}
