namespace Vellezo.Cent.Combat.Formation.Engagement
{
    using UnityEngine;

    /// <summary>
    /// Source of Craven warnings.
    /// </summary>
    public class CravenWarning : ScriptableObject
    {
        [SerializeField]
        private CravenConfiguration settings;

        /// <summary>
        /// Check whether a certain change in a craven score would cause a warning.
        /// </summary>
        /// <param name="isFirstLine">Whether its the first line (craven doesn't matter there).</param>
        /// <param name="newValue">The value the craven score would have.</param>
        /// <returns>True if there would be a warning.</returns>
        public bool IsWarning(bool isFirstLine, int newValue)
        {
            // Any positive value away from the first line warns, whatever the tier thresholds are.
            if (!isFirstLine && newValue > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check whether a certain change in a craven score would cause a warning of imminent disengagement due to panic.
        /// </summary>
        /// <param name="isFirstLine">Whether its the first line (craven doesn't matter there).</param>
        /// <param name="newValue">The value the craven score would have.</param>
        /// <returns>True if there would be a warning on imminent panic.</returns>
        public bool IsDanger(bool isFirstLine, int newValue)
        {
            // Danger means the value would reach a penalty tier; on the first line neither check
            // ever fires.
            return !isFirstLine && this.settings.GetTier(newValue) != null;
        }

        private void OnValidate()
        {
        }
    }
}
