/*
 * Tooltip strings for intimidate: success and failure summaries, ability and difficulty formulas,
 * outcome lines, and notices for when it is unusable because of intimidation or stance.
 */
namespace Vellezo.Cent.Combat.Actions.Tooltips.Data
{
    public interface IIntimidateActionTooltipData
    {
        string SummarySuccess { get; }
        string SummaryFailure { get; }
        string BaseAbilityFormula { get; }
        string BaseDifficultyFormula { get; }
        string Failure { get; }
        string Success { get; }
        string UnusableIfIntimidated { get; }
        string UnusableIfStance { get; }
    }
}
