/*
 * Tuning for miscellaneous trading: a price set, integer effect amounts for freeing slaves and for
 * luxury, art and fun purchases, and tier settings for the art collection.
 */
using Vellezo.Cent.Characters.NonAbilities;

namespace Vellezo.Cent.Camp.Trading.Misc {
    public interface ITradingMiscConfiguration {

        ITradingMiscPriceSet Prices { get; }

        int SlaveFreeHumanitas { get; }

        int LuxuryDiscipline { get; }

        int LuxuryMorale { get; }

        int ArtHumanitasMultiplier { get; }

        StatTierSettings ArtCollectionTiers { get; }

        int FunNonExcessiveUses { get; }

        int FunPerExcessDiscipline { get; }

        int FunPerExcessIntegrity { get; }

        int FunPlayerMoraleFirst { get; }

        int FunPlayerMoraleFurther { get; }

        int FunTroopMorale { get; }

        int FunTroopOpinion { get; }
    }
}
