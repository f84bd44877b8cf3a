using Vellezo.Cent.Common.Options;

namespace Vellezo.Cent.Combat.Formation.Options
{
    /// <summary>
    /// Player preferences for the battle tutorial hints.
    /// </summary>
    public interface IPrefBattleOptionsWrapper
    {
        IOptionOnOff TutorialEngagementOption { get; }
        IOptionOnOff TutorialOpeningHailOption { get; }
    }
}
