/*
 * Connects the main menu view to its model. Each of the view's four request events is passed to
 * the matching model call. The options and credits openers are handled here, and opening options
 * also builds a controller for the returned options view through the factory.
 */
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Options;
using System;

namespace Vellezo.Cent.Menus
{
    public class MainMenuController
    {
        private IMainMenuView view;
        private MainMenuModel model;
        private OptionsMainFactory optionsFactory;

        public MainMenuController(IMainMenuView menuView, MainMenuModel menuModel, OptionsMainFactory optionsFactory)
        {
            view = menuView;
            model = menuModel;
            this.optionsFactory = optionsFactory;

            // All wiring happens in the constructor. Callers need not keep the controller, because
            // the view's event handlers hold references to it.
            view.NewGameRequested += View_NewGameRequested;
            view.LoadGameRequested += View_LoadGameRequested;
            view.ArchiveSelectionRequested += View_ArchiveSelectionRequested;
            view.QuitRequested += View_QuitRequested;

            view.OpenerOptions.OpenRequested += OpenerOptions_OpenRequested;
            view.OpenerCredits.OpenRequested += OpenerCredits_OpenRequested;
        }

        private void View_NewGameRequested(object sender, EventArgs e)
        {
            model.NewGame();
        }

        private void View_LoadGameRequested(object sender, EventArgs e)
        {
            model.LoadGame();
        }

        private void View_ArchiveSelectionRequested(object sender, EventArgs e)
        {
            model.ArchiveSelection();
        }

        private void View_QuitRequested(object sender, EventArgs e)
        {
            model.Quit();
        }

        private void OpenerOptions_OpenRequested(object sender, EventArgs e)
        {
            // The local name hides the field, so this.view is needed to reach the menu view.
            IOptionsMainView view = this.view.OpenerOptions.OpenOptions();
            optionsFactory.MakeController(view);
        }

        private void OpenerCredits_OpenRequested(object sender, EventArgs e)
        {
            view.OpenerCredits.OpenCredits();
        }
    }
}
