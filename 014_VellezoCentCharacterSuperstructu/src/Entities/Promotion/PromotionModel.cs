/*
 * Applies one already-chosen promotion. MakePromotion reads the player's current rank, overwrites
 * it with the requirement's rank and returns both in a summary.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Promotion
{
    public class PromotionModel
    {
        private EntityAccessor entityAccessor;
        private IPromotionRequirement qualifiedPromotion;

        public PromotionModel(EntityAccessor entityAccessor, IPromotionRequirement qualifiedPromotion)
        {
            this.entityAccessor = entityAccessor;
            this.qualifiedPromotion = qualifiedPromotion;
        }

        public PromotionSummary MakePromotion()
        {
            // The old rank must be read before SetRank. Reversing the order would report the new
            // rank as the previous one, which is also what a second call on the same model would
            // do.
            ICenturionRank previousRank = entityAccessor.GetPlayerAccessor().GetRank();
            
            entityAccessor.GetPlayerAccessor().SetRank(qualifiedPromotion.Rank);

            return new PromotionSummary(previousRank, qualifiedPromotion);
        }
    }
}
