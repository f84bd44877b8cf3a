using System;
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Modal.Alerts;
using UnityEngine;

namespace Vellezo.Cent.Persistence.VersionComparison
{
    /// <summary>
    /// Reviews a save by checking its version number.<br/>
    /// </summary>
    public class SaveObsolescenceReviewer : ScriptableObject
    {
        /// <summary>
        /// Each check is evaluated in array order, so alerts appear grouped by checker in the order
        /// configured here.
        /// </summary>
        [SerializeField]
        private SaveVersionCheck[] versionCheckers;
        [SerializeField, Tooltip("Strings that will be ignored inside the version number")]
        private string[] ignoreVersionStrings;

        /// <summary>
        /// Reviews the version of the save and brings up alerts if pertinant.
        /// </summary>
        /// <param name="gameDataLoaded">The game object fetched from the save.</param>
        public void Review(SavedGame gameDataLoaded)
        {
            // Filtering works on a local copy, so the version string stored in the save is left as
            // loaded.
            string deviceSaveVersion = gameDataLoaded.Version;
            // Removal runs in array order, and each removal sees the result of the previous one,
            // so overlapping entries depend on their order.
            foreach (string ignoredString in ignoreVersionStrings)
            {
                // The result must parse as a System.Version; any leftover non-numeric text makes
                // every checker throw on the constructor.
                deviceSaveVersion = deviceSaveVersion.Replace(ignoredString, string.Empty);
            }

            foreach (SaveVersionCheck checker in versionCheckers)
            {
                // A checker whose break version is not newer than the save returns an empty list,
                // so it dispatches nothing.
                IEnumerable<string> warnings = checker.EvaluateVersion(gameDataLoaded, deviceSaveVersion);
                foreach (string message in warnings)
                {
                    AlertDispatcher.Dispatch(message);
                }
            }
        }
    }
}
