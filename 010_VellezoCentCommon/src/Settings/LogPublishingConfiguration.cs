/*
 * Asset holding two pause lengths for publishing log output, one between separate entries and one
 * between parts of a single entry, read-only at runtime.
 */
namespace Vellezo.Cent.Common.Settings
{
    using UnityEngine;

    public class LogPublishingConfiguration : ScriptableObject
    {
        [SerializeField]
        [Tooltip("Pause between different log entries")]
        private float entryPause;
        [SerializeField]
        [Tooltip("Pause between parts of the same entry")]
        private float subEntryPause;

        public float EntryPause => this.entryPause;
        public float SubEntryPause => this.subEntryPause;

        private void OnValidate()
        {
        }
    }
}
