/*
 * Text list for one step's messages. Each AddEntry instantiates a new TMP_Text from the prefab as
 * a child of this object, so entries accumulate and nothing in this class removes them. Activate
 * only toggles this object's own visibility.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Lull.UI
{
    public class StepRecap : MonoBehaviour
    {
        [SerializeField]
        private TMP_Text entryPrefab;

        public bool IsActive => this.gameObject.activeSelf;

        public void Activate(bool active)
        {
            this.gameObject.SetActive(active);
        }

        public void AddEntry(string entry)
        {
            var txtEntry =
                Instantiate(entryPrefab, this.transform);

            txtEntry.text = entry;
        }

        public void AddEntries(IEnumerable<string> entries)
        {
            // The sequence is enumerated once. An empty sequence adds nothing and leaves the
            // activation state unchanged.
            foreach (var entry in entries)
                AddEntry(entry);
        }

        private void OnValidate()
        {

        }
    }
}
