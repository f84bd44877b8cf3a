/*
 * Asset holding the delay before a tooltip is shown, read-only at runtime.
 */
namespace Vellezo.Cent.Common.UI.Tooltips
{
    using UnityEngine;

    public class TooltipTimingConfiguration : ScriptableObject
    {
        [SerializeField]
        [Tooltip("Delay before showing a tooltip")]
        private float delay;

        public float Delay => this.delay;
    }
}
