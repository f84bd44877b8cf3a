/*
 * Integer prices for misc purchases; the troop fun price comes as a min and max pair, with min and
 * max troop counts beside it.
 */
namespace Vellezo.Cent.Camp.Trading.Misc {
    public interface ITradingMiscPriceSet {

        int Slave { get; }

        int SlaveReselling { get; }

        int Luxury { get; }

        int Art { get; }

        int FunPlayer { get; }

        int FunTroopPriceMin { get; }

        int FunTroopPriceMax { get; }

        int TroopsForPriceMin { get; }

        int TroopsForPriceMax { get; }
    }
}
