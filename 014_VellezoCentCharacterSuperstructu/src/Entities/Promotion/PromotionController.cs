/*
 * Carries out a promotion when constructed. The model applies the new rank and builds a summary,
 * the view publishes it, and the controller raises Finished when the view is closed.
 */
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Promotion
{
    public class PromotionController
    {

        public event EventHandler Finished;

        private IPromotionView view;

        private PromotionModel model;

        public PromotionController(IPromotionView promotionView, PromotionModel promotionModel)
        {
            view = promotionView;
            model = promotionModel;
            
            // Constructing the controller is what changes the player's rank; no separate start
            // call exists.
            view.PublishPromotion(model.MakePromotion());
            view.Closed += View_Closed;
        }

        private void View_Closed(object sender, EventArgs e)
        {
            // Finished is raised with null event arguments rather than EventArgs.Empty.
            Finished?.Invoke(this, null);
        }
    }
}
