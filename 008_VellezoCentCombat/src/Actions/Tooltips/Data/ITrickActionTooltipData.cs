/*
 * Tooltip strings for trick: success and failure summaries, ability and difficulty formulas,
 * outcome lines, and notices for the stance cap and a stance that is not lower.
 */
namespace Vellezo.Cent.Combat.Actions.Tooltips.Data
{
    public interface ITrickActionTooltipData
    {
        string SummarySuccess { get; }
        string SummaryFailure { get; }
        string BaseAbilityFormula { get; }
        string BaseDifficultyFormula { get; }
        string Failure { get; }
        string Success { get; }
        string UnusableIfStanceCap { get; }
        string UnusableIfStanceNotLower { get; }
    }
}
