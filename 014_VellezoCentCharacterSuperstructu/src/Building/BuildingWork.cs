/*
 * Defines one building job as a Unity asset created through the Cent/Building/Work menu. Its
 * identifier, difficulty, localized description and success and failure multipliers are set in the
 * inspector and exposed read-only through IBuildingWork. BuildingDatabase indexes these assets by
 * Id.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Building
{
    [CreateAssetMenu(fileName = "Building Work", menuName = "Cent/Building/Work")]
    public class BuildingWork : ScriptableObject, IBuildingWork
    {
        [SerializeField]
        private string id;

        [SerializeField]
        private BuildingDifficulty difficulty;

        [Space]
        [SerializeField, Tooltip("The description of this specific work")]
        private LocalizableText description;

        /// <summary>
        /// Both multipliers default to 1, which leaves the default bonus and penalty unchanged.
        /// </summary>
        [SerializeField, Tooltip("Multiplier applied to the default bonus for success for this specific work")]
        private float successBonusMultiplier = 1.0f;

        [SerializeField, Tooltip("Multiplier applied to the default bonus for failure for this specific work")]
        private float failurePenaltyMultiplier = 1.0f;

        // Public properties -------------------------------------------------------------------------------------------

        public string Id { get => id; }
        /// <summary>
        /// The text is fetched from the localizable field on every read; nothing is cached here.
        /// </summary>
        public string Description { get => description.GetLocalizedText(); }
        public IBuildingDifficulty Difficulty { get => difficulty; }
        public float SuccessBonusMultiplier { get => successBonusMultiplier; }
        public float FailurePenaltyMultiplier { get => failurePenaltyMultiplier; }

        // Unity API ---------------------------------------------------------------------------------------------------

        private void OnValidate()
        {
        }
    }
}
