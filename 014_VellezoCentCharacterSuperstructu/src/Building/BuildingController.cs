using Vellezo.Cent.Common.Rng;
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Building {
    /// <summary>
    /// Medaitor between Building View and Model. Initializes and deinitializes a Board. Handles UI events. Controls
    /// the UI. Executes game logic.
    /// </summary>
    public class BuildingController {
        private IBuildingView view;
        private BuildingModel model;

        /// <summary>
        /// Inizializes Building View and Model and connects them together through events.
        /// </summary>
        /// <param name="buildingView"></param>
        /// <param name="buildingModel"></param>
        public BuildingController (IBuildingView buildingView, BuildingModel buildingModel) {
            // The view and model must be assigned before anything else, because every call below
            // reads or writes through them.
            view = buildingView;
            model = buildingModel;

            // Basic initialization of UI.
            view.InitProductionTarget (model.ProductionTarget);
            view.DisplayWorkDetails (model.WorkDescription, model.WorkDifficulty);
            view.DisplayStats (model.RelevantStats);
            // The turn limit is sent before RefreshTurn so the first turn display already has its
            // maximum to compare with.
            view.InitTurnMax (model.MaxTurns);

            // Show initial turn.
            RefreshTurn ();

            // Connect view to Controller.
            view.ProductionModeChanged += View_ProductionModeChanged;
            view.NextTurnRequested += View_NextTurnRequested;
            view.ProductionDepictionCompleted += View_ProductionDepictionCompleted;

            // Middleman: connect model to view.
            model.ProductionMaxRolled += Model_ProductionMaxRolled;
            model.TroopOpinionChanged += Model_TroopOpinionChanged;
            model.QualityLimitReached += Model_QualityLimitReached;
            model.InsufficientProductionDetected += Model_InsufficientProductionDetected;
            model.LastTurnDetectedSafe += Model_LastTurnDetectedSafe;
            model.LastTurnDetectedRisky += Model_LastTurnDetectedRisky;
            model.LastTurnDetectedImpossible += Model_LastTurnDetectedImpossible;

            // This runs after the view subscriptions so the first preview already reflects the
            // default production mode.
            RefreshProductionDisplay ();
            RefreshQualityEfficiencyQuadrant ();
            RefreshPushEfficiency ();
        }

        private void View_ProductionModeChanged (object sender, ProductionMode productionMode) {
            // The mode is only stored here and takes effect on the next ExecuteTurn. Refreshing
            // the display lets the preview show the new range at once.
            model.IsQualityActive = productionMode.IsQualityActive;
            model.IsPushActive = productionMode.IsPushActive;

            RefreshProductionDisplay ();
        }

        // The view has requested the execution of a Building turn (e.g. button Next). Depict (animate) the results to
        // this request.
        private void View_NextTurnRequested (object sender, EventArgs e) {
            // Interaction stays off until ProductionDepictionCompleted. This keeps a second turn
            // from starting while the first is still being animated.
            view.AllowInteraction (false);
            model.ExecuteTurn ();
            // This refresh must come after ExecuteTurn, because the preview depends on the new
            // total and quadrant.
            RefreshProductionDisplay ();
            RefreshQualityEfficiencyQuadrant ();

            // Push efficiency only changes when push was used, so otherwise the refresh is
            // skipped.
            if (model.IsPushActive) {
                RefreshPushEfficiency ();
            }
        }

        // The production of the turn has finished its depiction (animation). Update UI according to partial results.
        private void View_ProductionDepictionCompleted (object sender, EventArgs e) {
            // This is checked only after the animation, so the final result appears once the last
            // turn has been shown.
            if (model.IsOver) {
                // The minigame has reached completion, either because the turn limit has been reached or because the
                // production target has been hit. Apply the final result to the game state and display a message about
                // the result of the Building section.
                BuildingOutcome finalResult = model.GetFinalResult ();
                // The result is applied before it is displayed so the game state is already
                // updated when the message appears. Applying it twice would add the opinion change
                // twice.
                model.ApplyResult (finalResult);
                view.DisplayFinalResult (finalResult);
            } else {
                RefreshTurn ();
            }

            view.AllowInteraction (true);
        }

        #region Model to View Methods
        private void Model_TroopOpinionChanged (object sender, int alterationXp) {
            view.PublishTroopOpinionAlteration (alterationXp);
        }

        private void Model_ProductionMaxRolled (object sender, RollResult roll) {
            view.PublishMaxProductionRoll (roll);
        }

        private void Model_QualityLimitReached (object sender, EventArgs args) {
            view.AllowQualityProduction (false);
        }

        private void Model_InsufficientProductionDetected (object sender, EventArgs e) {
            view.WarnInsufficientProduction ();
        }

        private void Model_LastTurnDetectedSafe (object sender, EventArgs e) {
            view.LastTurnSafe ();
        }

        private void Model_LastTurnDetectedRisky (object sender, EventArgs e) {
            view.LastTurnRisky ();
        }

        private void Model_LastTurnDetectedImpossible (object sender, EventArgs e) {
            view.LastTurnImpossible ();
        }
        #endregion

        #region UI Refresh Methods
        // Display the total production and the preview of the production for the next turn.
        private void RefreshProductionDisplay () {
            view.DisplayProduction (model.TotalProduction, model.PreviewNextTurn ());
        }

        // Position the Quality and Efficiency Net according to the current turn.
        private void RefreshQualityEfficiencyQuadrant () {
            // Any value other than 1 to 3 falls through to the fourth quadrant.
            switch(model.GetProductionQuadrant ()) {
                case 1: view.QualityEfficiencyQuadrantOne (); break;
                case 2: view.QualityEfficiencyQuadrantTwo (); break;
                case 3: view.QualityEfficiencyQuadrantThree (); break;
                default: view.QualityEfficiencyQuadrantFour (); break;
            }
        }

        private void RefreshPushEfficiency () {
            // Update the number of full-Efficiency Push uses (it might have been changed due to Push's usage), and the
            // Efficiency of the next Push usage (they lower at each use).
            view.ShowRemainingFullEfficiencyPush (model.FullEfficiencyPushRemaining);
            view.ShowPushEfficiency (model.PushEfficiencyNext);
        }

        // Tell the view to display the model's Turn.
        private void RefreshTurn () {
            view.DisplayTurn (model.Turn);
        }
        #endregion
    }
}
