using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent
{
    /// <summary>
    /// A set of messages showed as goal at the beginning of a battle and end of battle results at its end.
    /// </summary>
    public class GoalMessageSet : ScriptableObject
    {
        /// <summary>
        /// Each message is resolved through GetLocalizedText on every property read, so the text
        /// follows the current language rather than the one active when the asset loaded.
        /// </summary>
        [SerializeField]
        [Tooltip("Message shown to indicate the minimum goal")]
        private LocalizableText goalMessage;

        [Header("Outcome messages")]
        [SerializeField]
        [Tooltip("End of battle message shown when the minimum goal is missed")]
        private LocalizableText failureMessage;

        [SerializeField]
        [Tooltip("End of battle message shown when the minimum goal is reached")]
        private LocalizableText reachedMessage;

        [SerializeField]
        [Tooltip("End of battle message shown when the minimum goal is surpassed by a lot")]
        private LocalizableText largeSuccessMessage;

        [SerializeField]
        [Tooltip("End of battle message shown when the enemy is routed")]
        private LocalizableText routedMessage;

        /// <summary>
        /// The message describing the Performance minimum goal to be shown mostly a the beginning of a battle
        /// </summary>
        public string GoalMessage => goalMessage.GetLocalizedText();

        /// <summary>
        /// The message that follows a Performance minimum goal not reached
        /// </summary>
        public string FailureMessage => failureMessage.GetLocalizedText();

        /// <summary>
        /// The message that follows a Performance minimum goal reached
        /// </summary>
        public string ReachedMessage => reachedMessage.GetLocalizedText();

        /// <summary>
        /// The message that follows a Performance minimum goal surpassed by a lot
        /// </summary>
        public string LargeSuccessMessage => largeSuccessMessage.GetLocalizedText();

        /// <summary>
        /// The message that follows a victory over the enemy
        /// </summary>
        public string RoutedMessage => routedMessage.GetLocalizedText();

        /// <summary>
        /// Left empty, so editing these fields in the inspector triggers no checks or derived
        /// updates.
        /// </summary>
        private void OnValidate()
        {
        }
    }
}
