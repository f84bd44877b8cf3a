using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging
{
    public class CollectiveCheckConfiguration : ScriptableObject, ICollectiveCheckConfiguration
    {
        [SerializeField] private int difficultyIntellect = 0;
        [SerializeField] private int difficultyAwareness = 0;
        [Tooltip("Multiplier applied to the supplies gathered for the turn if the collective check fails")]
        [SerializeField] private float suppliesMultiplierFailure = 0;
        [Tooltip("Multiplier applied to the supplies gathered for the turn if the collective check succeeds")]
        [SerializeField] private float suppliesMultiplierSuccess = 0;

        public int DifficultyIntellect => difficultyIntellect;

        public int DifficultyAwareness => difficultyAwareness;

        public float SuppliesMultiplierFailure => suppliesMultiplierFailure;

        public float SuppliesMultiplierSuccess => suppliesMultiplierSuccess;

        private void OnValidate()
        {
#if UNITY_EDITOR
            if (suppliesMultiplierFailure < 0)
                suppliesMultiplierFailure = 0;

            if (suppliesMultiplierSuccess < 0)
                suppliesMultiplierSuccess = 0;
#endif
        }
    }
}
