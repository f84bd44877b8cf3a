/*
 * Selector for misc trading transactions. Each of seven kinds (slave buy, resell and free, luxury,
 * art, fun for self, fun for the troop) has a Selected event and a Confirmed event, and
 * NothingSelected is raised as well. Availability can be set for every kind except luxury.
 */
using System;

namespace Vellezo.Cent.Camp.Trading.Misc {
    public interface ITransactionSelector {

        event EventHandler SlaveBuySelected;

        event EventHandler SlaveBuyConfirmed;

        event EventHandler SlaveResellSelected;

        event EventHandler SlaveResellConfirmed;

        event EventHandler SlaveFreeSelected;

        event EventHandler SlaveFreeConfirmed;

        event EventHandler LuxurySelected;

        event EventHandler LuxuryConfirmed;

        event EventHandler ArtSelected;

        event EventHandler ArtConfirmed;

        event EventHandler FunSelfSelected;

        event EventHandler FunSelfConfirmed;

        event EventHandler FunTroopSelected;

        event EventHandler FunTroopConfirmed;

        event EventHandler NothingSelected;

        void OnConfirm();

        void SetAvailableSlaveBuy( bool isAvailable );

        void SetAvailableSlaveResell( bool isAvailable );

        void SetAvailableSlaveFree( bool isAvailable );

        void SetAvailableArt( bool isAvailable );

        void SetAvailableFunSelf( bool isAvailable );

        void SetAvailableFunTroop( bool isAvailable );
    }
}
