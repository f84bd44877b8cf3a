/*
 * Inspector-edited asset holding two flags, whether the overlay may load and whether it may save,
 * exposed read-only.
 */
using UnityEngine;

namespace Vellezo.Cent.Menus.Overlay
{
    public class OverlayPermissionSet : ScriptableObject
    {
        [SerializeField] private bool allowLoad;
        [SerializeField] private bool allowSave;

        public bool AllowLoad { get { return allowLoad; } }
        public bool AllowSave { get { return allowSave; } }
    }
}
