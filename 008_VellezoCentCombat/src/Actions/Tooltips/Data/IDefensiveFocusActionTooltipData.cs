/*
 * Tooltip strings for defensive focus: summary, effect, fatigue explanation, morale and
 * speed-factor reductions, and a morale-based unusable notice.
 */
namespace Vellezo.Cent.Combat.Actions.Tooltips.Data
{
    public interface IDefensiveFocusActionTooltipData
    {
        string Summary { get; }
        string Effect { get; }
        string FatigueExplanation { get; }
        string MoraleReduction { get; }
        string SpeedFactorReduction { get; }
        string UnusableIfMorale { get; }
    }
}
