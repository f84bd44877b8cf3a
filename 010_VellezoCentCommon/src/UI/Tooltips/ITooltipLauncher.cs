/*
 * Opens a tooltip inside a given container transform and closes it again.
 */
using UnityEngine;

namespace Vellezo.Cent.Common.UI.Tooltips
{
    public interface ITooltipLauncher
    {
        void LaunchTooltip(Transform container);
        void CloseTooltip();
    }
}
