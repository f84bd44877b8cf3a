using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging
{
    public class DistanceConfiguration : ForagingSelectionElem, IDistanceConfiguration
    {
        [Tooltip("The standard supplies collected using this Distance")]
        [SerializeField] private int baseSupplies = 0;
        [Tooltip("Discontent change when using this Distance")]
        [SerializeField] private int discontentVariation = 0;
        [SerializeField] private float ambushRiskMultiplier = 0;

        public int BaseSupplies => baseSupplies;
        public int DiscontentVariation => discontentVariation;
        public float AmbushRiskMultiplier => ambushRiskMultiplier;

        private void OnValidate()
        {
#if UNITY_EDITOR
            if (ambushRiskMultiplier < 0)
                ambushRiskMultiplier = 0;
#endif
        }
    }
}
