/*
 * Tooltip strings for recover: success and undisturbed summaries, the ability formula, the
 * consecutive-failure, fatigue and stance-loss malus texts, success, and the undisturbed recovered
 * quantity.
 */
namespace Vellezo.Cent.Combat.Actions.Tooltips.Data
{
    public interface IRecoverActionTooltipData
    {
        string SummarySuccess { get; }
        string SummaryUndisturbed { get; }        
        string BaseAbilityFormula { get; }
        string ConsecutiveFailures { get; }
        string FatigueMalus { get; }
        string StanceLossesMalus { get; }
        string Success { get; }
        string UndisturbedRecoveredQty { get; }
    }
}
