/*
 * Holds at most one person summary and forwards an unload request to it.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.UI
{
    public class PersonSummaryContainer : MonoBehaviour
    {
        public Transform Transform => transform;

        private PersonSummary summary = null;

        public void LoadSummary(PersonSummary summary)
        {
            this.summary = summary;
        }

        public void UnloadSummary()
        {
            // Does nothing when no summary was loaded. The reference is kept after unloading.
            summary?.UnloadPerson();
        }
    }
}
