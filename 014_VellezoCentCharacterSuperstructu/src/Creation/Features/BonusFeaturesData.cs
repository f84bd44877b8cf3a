/*
 * Unity asset holding the full list of bonus features on offer and the cap on how many may be
 * chosen; the factory passes that cap to each new SelectedFeatureContainer.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Features
{
    public class BonusFeaturesData : ScriptableObject, IBonusFeaturesReader
    {
        [SerializeField] private int maxSelectedFeatures;
        [SerializeField] private List<BonusFeature> bonusFeatures;
        public IEnumerable<BonusFeature> BonusFeatures => bonusFeatures;
        public int MaxSelectedFeatures => maxSelectedFeatures;

        private void OnValidate()
        {
        }
    }
}
