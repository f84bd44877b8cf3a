using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging
{
    public class DispositionConfiguration : ForagingSelectionElem, IDispositionConfiguration
    {
        [SerializeField] private float suppliesMultiplier = 0;
        [Tooltip("Change in Collective rolls difficulty when this behavior is in use")]
        [SerializeField] private int collectiveDifficultyChange = 0;
        [Tooltip("Xp change to Humanitas for every turn this behavior is used")]
        [SerializeField] private int humanitasChange = 0;
        [Tooltip("Multiplier of the probability to activate a check for an individual special find")]
        [SerializeField] private float individualCheckActivationMultiplier = 0;

        public float SuppliesMultiplier => suppliesMultiplier;

        public int CollectiveDifficultyChange => collectiveDifficultyChange;

        public int HumanitasChange => humanitasChange;

        public float IndividualCheckActivationMultiplier => individualCheckActivationMultiplier;

        private void OnValidate()
        {
#if UNITY_EDITOR
            if (suppliesMultiplier < 0)
                suppliesMultiplier = 0;

            if (individualCheckActivationMultiplier < 0)
                individualCheckActivationMultiplier = 0;
#endif
        }
    }
}
