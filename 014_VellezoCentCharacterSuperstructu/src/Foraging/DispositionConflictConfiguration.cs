using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging
{
    public class DispositionConflictConfiguration : ScriptableObject, IDispositionConflictConfiguration
    {
        [Tooltip("When conflict reaches this value, a Morale penalty is applied")]
        [SerializeField] private int maxConflict = 0;
        [Tooltip("Conflict is randomly initialized to a value between 0 and this setting. This is to make the manifestation of the conflict less predictable.")]
        [SerializeField] private int maxInitialConflict = 0;
        [SerializeField] private int minMoraleLoss;
        [Tooltip("When determining Morale loss, Humanitas is divided by this value, and the result added to the minimum loss")]
        [SerializeField] private int humanitasDivisor = 0;

        public int MaxConflict => maxConflict;
        public int MaxInitialConflict => maxInitialConflict;
        public int MinMoraleLoss => minMoraleLoss;
        public int HumanitasDivisor => humanitasDivisor;

        private void OnValidate()
        {
#if UNITY_EDITOR
            if (minMoraleLoss > 0)
                minMoraleLoss = 0;
#endif
        }
    }
}
