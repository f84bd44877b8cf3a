/*
 * Read-only record of a completed promotion. It holds the rank held before and the requirement
 * that was satisfied, and exposes that requirement's rank and three thresholds as the new rank and
 * required values.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities.Promotion
{
    public class PromotionSummary
    {
        private ICenturionRank previousRank;
        private IPromotionRequirement satisfiedPromotion;

        public PromotionSummary(ICenturionRank previousRank, IPromotionRequirement satisfiedPromotion)
        {
            this.previousRank = previousRank;
            this.satisfiedPromotion = satisfiedPromotion;
        }

        public ICenturionRank PreviousRank => previousRank;
        /// <summary>
        /// Read from the requirement on each access rather than copied at construction.
        /// </summary>
        public ICenturionRank NewRank => satisfiedPromotion.Rank;
        public int OpinionCaesarReq => satisfiedPromotion.OpinionCaesar;
        public int ValorPlayerReq => satisfiedPromotion.ValorPlayer;
        public int ValorCenturyReq => satisfiedPromotion.ValorCentury;

    }
}
