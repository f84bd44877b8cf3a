/*
 * Asset holding the alpha applied to inactive text; the inspector limits it to 0 through 1.
 */
namespace Vellezo.Cent.Common.Settings
{
    using UnityEngine;

    public class TransparencyConfiguration : ScriptableObject
    {
        [SerializeField]
        [Tooltip("Alpha value of inactive text")]
        [Range(0.000f, 1.000f)]
        private float inactiveTextAlpha;

        public float InactiveTextAlpha => this.inactiveTextAlpha;
    }
}
