/*
 * Launches a tooltip inside a container transform and returns its game object.
 */
using UnityEngine;

namespace Vellezo.Cent.Common.UI.Tooltips
{
    public interface ITooltipStrategy
    {
        GameObject LaunchTooltip(Transform container);
    }
}
