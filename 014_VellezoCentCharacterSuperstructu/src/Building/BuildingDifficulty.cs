using UnityEngine;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.CharacterSuperstructure.Building {
    /// <summary>
    /// Contains the data to configure a specific level of curve of difficulty in building minigame. A BuildingSituation
    /// can provide an instance of this class to have a custom difficulty in the current section, if wanted.
    /// </summary>
    [CreateAssetMenu (fileName = "Building Difficulty", menuName = "Cent/Building/Difficulty")]
    public class BuildingDifficulty : ScriptableObject, IBuildingDifficulty {
        /// <summary>
        /// This is the amount of Generic production needed to finish. It is also used as the
        /// divisor for the production, quality and missing ratios, so a value of zero would make
        /// those divisions meaningless.
        /// </summary>
        [SerializeField]
        private int productionTarget = 0;

        [SerializeField] [Tooltip ("The description of this level of difficulty")]
        private LocalizableText description;
        
        /// <summary>
        /// Potential Engineering improves only when both conditions hold: quality at or above
        /// QualityRequirement, and current potential strictly below ImprovementLimit.
        /// </summary>
        [Header ("Improvement Requirements")]
        [SerializeField] [Tooltip ("Can improve Potential Engineering only up to this value")]
        private int improvementLimit = 0;
        [SerializeField] [Tooltip ("Needs to reach this Quality production value to improve Potential Engineering")]
        private int qualityRequirement = 0;

        public int ProductionTarget => productionTarget;
        /// <summary>
        /// The text is localized on every read, not cached, so it follows changes to the active
        /// language.
        /// </summary>
        public string Description => description.GetLocalizedText ();
        public int ImprovementLimit => improvementLimit;
        public int QualityRequirement => qualityRequirement;

        private void OnValidate () {
        }
    }
}
