/*
 * Tooltip text for protecting allies: its effect and the not-last-action notice.
 */
namespace Vellezo.Cent.Combat.Actions.Tooltips.Data
{
    public interface IProtectAlliesActionTooltipData
    {
        string Effect { get; }
        string UnusableIfNotLastAction { get; }
    }
}
