/*
 * Sub-view opener that opens trading and returns it as an ITradingView.
 */
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.Camp.Trading {
    public interface ISubViewOpenerTrading : ISubViewOpener {

        ITradingView OpenTrading();
    }
}
