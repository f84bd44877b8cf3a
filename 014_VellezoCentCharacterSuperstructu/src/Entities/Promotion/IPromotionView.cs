/*
 * Shows a PromotionSummary and raises Closed when the view closes.
 */
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Promotion
{
    public interface IPromotionView
    {
        event EventHandler Closed;

        void PublishPromotion(PromotionSummary promotionSummary);
    }

}
