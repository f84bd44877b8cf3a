using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.Persistence.VersionComparison
{
    /// <summary>
    /// Checks the version of a save and dispatches correctives in accordance.<br/>
    /// </summary>
    [CreateAssetMenu(fileName = "Save Version Check", menuName = "Vellezo/Persistence/Save Version Check")]
    public class SaveVersionCheck : ScriptableObject
    {
        /// <summary>
        /// Must parse as System.Version, with two to four numeric parts; otherwise EvaluateVersion
        /// throws.
        /// </summary>
        [SerializeField, Tooltip("If the version of the save is lower than this, the components of this object must check the save data to produce a message")]
        private string breakVersion;
        [SerializeField, Tooltip("The components responsible to produce the messages for the user")]
        private OldSaveMessage[] messageProducers;

        /// <summary>
        /// Checks the version of the save to determine whether it is valid.
        /// </summary>
        /// <param name="gameDataLoaded">The data from the save in question.</param>
        /// <param name="filteredSaveVersion">The version of the save in question.</param>
        public IReadOnlyCollection<string> EvaluateVersion(SavedGame gameDataLoaded, string filteredSaveVersion)
        {
            List<string> warnings = new List<string>();
            // System.Version throws on empty or malformed input, so the caller must strip every
            // non-numeric fragment beforehand.
            Version saveVersionNumber = new Version(filteredSaveVersion);
            Version breakVersionNumber = new Version(breakVersion);
            // Unset parts compare as lower, so with break 1.2 a save at 1.1.9 warns while 1.2 and
            // 1.2.0 do not.
            if (saveVersionNumber.CompareTo(breakVersionNumber) < 0)
            {
                // Every producer runs and all their messages are collected together; none of them
                // short-circuits the others.
                foreach (var producer in messageProducers)
                {
                    warnings.AddRange(producer.ProduceMessage(gameDataLoaded));
                }
            }

            // Returns an empty list, never null, when the save is at or above the break version.
            return warnings;
        }

        private void OnValidate()
        {
        }
    }
}
