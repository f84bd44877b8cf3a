using System;
using Vellezo.Cent.Common.Options;

namespace Vellezo.Cent.Combat.Options
{
    /// <summary>
    /// The combat options the player sets: combat speed, animated rolls and the combat tutorial.
    /// </summary>
    public interface IPrefCombatOptionsWrapper
    {
        event EventHandler<float> CombatSpeedChanged;

        float CurrentCombatSpeed { get; set; }
        IOptionOnOff CombatHideAnimatedRolls { get; }
        IOptionOnOff TutorialOption { get; }
    }
}
