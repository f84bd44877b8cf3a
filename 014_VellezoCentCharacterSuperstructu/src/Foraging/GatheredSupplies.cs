/*
 * Keeps a running total of supplies and derives from it the shares measured against
 * TargetSufficient and TargetMax.
 */
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging {
    
    public class GatheredSupplies : IGatheredSupplies {
        
        private IForagingConfiguration      settings;
        /// <summary>
        /// Not capped: AddSupplies may push it past TargetMax, and the properties below clamp.
        /// </summary>
        private int                         totalSupplies;

        public GatheredSupplies(IForagingConfiguration settings) {
            this.settings   = settings;
            totalSupplies   = 0;
        }
        
        
        
        public int SuppliesForMinimum       => Mathf.Min(totalSupplies, settings.TargetSufficient);
        public int SuppliesMissingToMinimum => settings.TargetSufficient - SuppliesForMinimum;
        /// <summary>
        /// Example with sufficient 10 and max 15: a total of 12 gives minimum 10, missing 0 and
        /// abundant 2. A total of 17 gives abundant 5 and SuppliesTotal 15.
        /// </summary>
        public int SuppliesAbundant         => Mathf.Clamp(totalSupplies - settings.TargetSufficient, 0, settings.TargetMax - settings.TargetSufficient);
        public int SuppliesTotal            => Mathf.Min(totalSupplies, settings.TargetMax);

        public bool IsSufficient            => totalSupplies >= settings.TargetSufficient;
        public bool IsFull                  => totalSupplies >= settings.TargetMax;
        

        public void AddSupplies(int supplies) {
            totalSupplies += supplies;
        }
        
    }
    
}
