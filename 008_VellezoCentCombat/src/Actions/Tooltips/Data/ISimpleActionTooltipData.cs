/*
 * Tooltip data reduced to a single text string.
 */
namespace Vellezo.Cent.Combat.Actions.Tooltips.Data
{
    public interface ISimpleActionTooltipData
    {
        string Text { get; }
    }
}
