/*
 * Asset whose only content is a serialized string id, exposed read-only.
 */
using UnityEngine;

namespace Vellezo.Cent.Items.Ornaments {
    public class OrnamentType : ScriptableObject {
        [SerializeField] private string id;

        public string Id {
            get { return id; }
        }

        private void OnValidate() { }
    }
}
