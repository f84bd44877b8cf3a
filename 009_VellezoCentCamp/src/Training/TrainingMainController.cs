using System;

namespace Vellezo.Cent.Camp.Training
{
    /// <summary>
    /// Controls user inputs and views related to training .
    /// </summary>
    public class TrainingMainController
    {
        /// <summary>
        /// The global view of the training.
        /// </summary>
        private ITrainingMainView view;

        /// <summary>
        /// The global factory of managers and controllers.
        /// </summary>
        private TrainingSelectionFactory specificSelectionFactory;

        /// <summary>
        /// Initialize an instance of the TrainingMainController.
        /// </summary>
        /// <param name="view">The global view of the training.</param>
        public TrainingMainController(ITrainingMainView view, TrainingSelectionFactory specificSelectionFactory)
        {
            this.view = view;
            this.specificSelectionFactory = specificSelectionFactory;

            // Handlers are attached before the initial opening so the first tab it selects is
            // already handled.
            view.Tabber.PlayerSelected += Tabber_PlayerSelected;
            view.Tabber.CenturySelected += Tabber_TroopSelected;
            view.Tabber.OnInitialOpening();
        }

        /// <summary>
        /// Instantiates view and controller for the player selection.
        /// </summary>
        /// <param name="sender">See EventHandler contract.</param>
        /// <param name="e">See EventHandler contract.</param>
        private void Tabber_PlayerSelected(object sender, EventArgs e)
        {
            ITrainingSelectionViewPlayer viewPlayer = view.OpenPlayerTraining();
            // A new controller is made each time a tab is selected; the returned controller is
            // kept only through its subscriptions to the view.
            specificSelectionFactory.MakePlayerController(viewPlayer);
        }

        /// <summary>
        /// Instantiates view and controller for the troop selection.
        /// </summary>
        /// <param name="sender">See EventHandler contract.</param>
        /// <param name="e">See EventHandler contract.</param>
        private void Tabber_TroopSelected(object sender, EventArgs e)
        {
            ITrainingSelectionViewTroop viewTroop = view.OpenTroopTraining();
            // As with the player tab, each selection builds a fresh troop controller over the
            // newly opened view.
            specificSelectionFactory.MakeTroopController(viewTroop);
        }
    }
}
