/*
 * Groups the two on/off trading options, StopConfirmBuy and StopConfirmSell.
 */
using Vellezo.Cent.Common.Options;

namespace Vellezo.Cent.Camp.Trading.Options {

    public interface IPrefTradingOptionsWrapper {
        IOptionOnOff StopConfirmBuy { get; }

        IOptionOnOff StopConfirmSell { get; }
    }
}
