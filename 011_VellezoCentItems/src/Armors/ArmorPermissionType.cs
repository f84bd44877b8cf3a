/*
 * Holds one serialized string identifier as a Unity asset and exposes it read-only through Id.
 */
using UnityEngine;

namespace Vellezo.Cent.Items.Armors
{
    public class ArmorPermissionType : ScriptableObject
    {
        [SerializeField]
        private string id;

        public string Id => id;

        private void OnValidate()
        {
        }
    }
}
