/*
 * Text pieces for the bash sub-action tooltip: resisted summary, overcome-resistance formulas for
 * ability and difficulty, and the resisted line.
 */
namespace Vellezo.Cent.Combat.Actions.Tooltips.Data
{
    public interface IBashSubActionTooltipData
    {
        string SummaryResisted { get; }
        string BaseOvercomeResFormulaAbility { get; }
        string BaseOvercomeResFormulaDifficulty { get; }
        string Resisted { get; }
    }
}
