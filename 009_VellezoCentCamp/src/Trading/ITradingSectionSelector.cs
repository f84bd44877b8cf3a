/*
 * Tab selector for trading that raises ShopSelected or MiscSelected and receives an
 * initial-opening call.
 */
using System;

namespace Vellezo.Cent.Camp.Trading {
    public interface ITradingSectionSelector {

        event EventHandler ShopSelected;

        event EventHandler MiscSelected;

        void OnInitialOpening();
    }
}
