/*
 * Tooltip data for recoup focus: cooldown, effect and fatigue texts, plus the integer fatigue
 * level at which it becomes unusable.
 */
namespace Vellezo.Cent.Combat.Actions.Tooltips.Data
{
    public interface IRecoupFocusActionTooltipData
    {
        string Cooldown { get; }
        string Effect { get; }
        string FatigueLaterIncrement { get; }
        string UnusableIfFatigue { get; }
        int UnusableFatigueLevel { get; }
    }
}
