/*
 * Tooltip strings for the feint sub-action: reduction and resisted summaries, overcome-resistance
 * formulas for ability and difficulty, failure-safe text, damage reduction and resisted line.
 */
namespace Vellezo.Cent.Combat.Actions.Tooltips.Data
{
    public interface IFeintSubActionTooltipData
    {
        string SummaryReduction { get; }
        string SummaryResisted { get; }
        string BaseOvercomeResFormulaAbility { get; }
        string BaseOvercomeResFormulaDifficulty { get; }
        string FailureSafe { get; }
        string FeintDamageReduction { get; }
        string Resisted { get; }
    }
}
