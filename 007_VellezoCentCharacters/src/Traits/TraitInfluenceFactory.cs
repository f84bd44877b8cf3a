/*
 * Unity asset that wraps its inspector-assigned configuration in a new TraitInfluenceCalculator on
 * each call.
 */
using UnityEngine;

namespace Vellezo.Cent.Characters.Traits
{
    public class TraitInfluenceFactory : ScriptableObject
    {
        [SerializeField]
        private TraitInfluenceConfiguration influenceSettings;

        public TraitInfluenceCalculator MakeCalculator() => new TraitInfluenceCalculator(influenceSettings);

        void OnValidate()
        {
        }
    }
}
