/*
 * Links an overlay view to its model by forwarding the view's save, quick-save, load and exit
 * requests to the matching model calls. Opening options is handled here: the view opens an options
 * view and the factory builds its controller.
 */
using Vellezo.Cent.Options;
using System;

namespace Vellezo.Cent.Menus.Overlay
{
    public class MenuOverlayController
    {
        private IMenuOverlayView view;
        private MenuOverlayModel model;
        private OptionsMainFactory optionsFactory;

        /// <summary>
        /// All subscriptions are made in the constructor, and none are removed in this class.
        /// </summary>
        public MenuOverlayController(IMenuOverlayView moView, MenuOverlayModel moModel, OptionsMainFactory optionsFactory)
        {
            view = moView;
            model = moModel;
            this.optionsFactory = optionsFactory;

            view.SaveRequested += View_SaveRequested;
            view.SaveQuickRequested += View_SaveQuickRequested;
            view.LoadRequested += View_LoadRequested;
            view.ExitRequested += View_ExitRequested;

            view.OpenerOptions.OpenRequested += OpenerOptions_OpenRequested;
        }

        private void View_SaveRequested(object sender, EventArgs e)
        {
            model.SaveRequest();
        }

        private void View_SaveQuickRequested(object sender, EventArgs e)
        {
            model.SaveQuickRequest();
        }

        private void View_LoadRequested(object sender, EventArgs e)
        {
            model.LoadRequest();
        }

        private void View_ExitRequested(object sender, EventArgs e)
        {
            model.ExitRequest();
        }

        private void OpenerOptions_OpenRequested(object sender, EventArgs e)
        {
            // The local name shadows the field, so this.view refers to the overlay view.
            IOptionsMainView view = this.view.OpenerOptions.OpenOptions();
            optionsFactory.MakeController(view);
        }
    }
}
