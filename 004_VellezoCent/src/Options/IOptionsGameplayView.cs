/*
 * Gameplay options view. Each change event carries the new value of one setting, and each Display
 * method shows one setting's current value, so a controller can fill the view and then listen for
 * edits. Combat speed is a float, and the other five settings are booleans.
 */
using System;

namespace Vellezo.Cent.Options
{
    public interface IOptionsGameplayView
    {
        //// ReSharper disable EventNeverSubscribedTo.Global

        event EventHandler<float> SpeedChanged;

        event EventHandler<bool> CombatHideAnimatedRollsChanged;

        event EventHandler<bool> HideCheckRequirementChanged;

        event EventHandler<bool> OperationShowHintsChanged;

        event EventHandler<bool> TradingStopConfirmBuyChanged;

        event EventHandler<bool> TradingStopConfirmSellChanged;

        //// ReSharper restore EventNeverSubscribedTo.Global

        //// ReSharper disable ParameterHidesMember

        void DisplayCombatSpeed(float speed);
        void DisplayCombatHideAnimatedRolls(bool enabled);
        void DisplayHideCheckRequirement(bool enabled);
        void DisplayOperationShowHints(bool enabled);
        void DisplayTradingStopConfirmBuy(bool enabled);
        void DisplayTradingStopConfirmSell(bool enabled);

        //// ReSharper restore ParameterHidesMember
    }
}
