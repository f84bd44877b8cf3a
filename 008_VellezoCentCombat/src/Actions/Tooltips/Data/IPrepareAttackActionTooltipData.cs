/*
 * Tooltip strings for prepare attack: summaries for success, defense, fatigue and interruption,
 * the ability formula, the malus text and the success line.
 */
namespace Vellezo.Cent.Combat.Actions.Tooltips.Data
{
    public interface IPrepareAttackActionTooltipData
    {
        string SummarySuccess { get; }
        string SummaryDefense { get; }
        string SummaryFatigue { get; }
        string SummaryInterruption { get; }
        string BaseAbilityFormula { get; }
        string Malus { get; }
        string Success { get; }
    }
}
