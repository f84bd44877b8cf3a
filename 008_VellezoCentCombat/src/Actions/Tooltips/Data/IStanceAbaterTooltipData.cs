/*
 * Summary strings for the success and failure cases of a stance abater.
 */
namespace Vellezo.Cent.Combat.Actions.Tooltips.Data
{
    public interface IStanceAbaterTooltipData
    {
        string SummarySuccess { get; }
        string SummaryFailure { get; }
    }
}
