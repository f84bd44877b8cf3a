/*
 * Text shared by all action tooltips: titles, consumption, base ability and difficulty labels,
 * overcome-resistance labels, attack formulas, cooldown, failure and loss divisor, fatigue cost,
 * roll modifiers, success, undisturbed auto-success, and unusable notices.
 */
namespace Vellezo.Cent.Combat.Actions.Tooltips.Data
{
    public interface ISharedActionTooltipData
    {
        string TitleSummary { get; }
        string TitleDetail { get; }
        string AllActionsConsumption { get; }
        string BaseAbility { get; }
        string BaseDifficulty { get; }
        string BaseOvercomeResAbility { get; }
        string BaseOvercomeResDifficulty { get; }
        /// <summary>
        /// Weapon and shield attacks have separate ability formulas but share one difficulty
        /// formula, BaseDifficultyFormulaAttack.
        /// </summary>
        string BaseAbilityFormulaWpnAttack { get; }
        string BaseAbilityFormulaShdAttack { get; }
        string BaseDifficultyFormulaAttack { get; }
        string Cooldown { get; }
        string FailureAttack { get; }
        string FailureLossDivisor { get; }
        string FatigueCost { get; }
        string NoShieldDifficulty { get; }
        string RollModifierAttack { get; }
        string RollModifierOvercomeRes { get; }
        string SuccesAttackAndRes { get; }
        string UndisturbedAutoSuccess { get; }
        string UnusableIntro { get; }
        string UnusableIfOffensiveFocus { get; }
        string UnusableIfReachSupDenied { get; }
    }
}
