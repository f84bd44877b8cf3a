/*
 * Connects the opening-hail view to its model. View input is turned into model calls: continue,
 * initiative type choice, battalion detail requests and close. Each model event is turned into one
 * view call. Most steps wait for the view's continue request. Whenever the model reports that
 * initiative, a throw or a kills roll has been applied, the controller continues the flow itself,
 * so application steps never wait for the player. When the view closes, Finished reports the
 * damage both sides took.
 */
using System;
using Vellezo.Cent.Combat.Formation.Battalions.Details;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Formation.Throws {
    public class OpeningHailController {
        private readonly IOpeningHailView view;
        private readonly OpeningHailModel model;

        /// <summary>
        /// Raised when the view closes, with the player's damage first and the enemy's second in
        /// the HailResult.
        /// </summary>
        public event EventHandler<HailResult> Finished;

        public OpeningHailController(IOpeningHailView view, OpeningHailModel model) {
            this.view = view;
            this.model = model;

            // View and model handlers are all attached before the first Continue below, so nothing
            // raised by the opening step is missed.
            view.InitiativeTypeSelected += View_InitiativeTypeSelected;
            view.ContinueRequested += View_ContinueRequested;
            view.BattalionDetailsOpened += View_BattalionDetailsOpened;
            view.Closed += View_Closed;

            model.InitiativeContended += Model_InitiativeContended;
            model.DirectInitiativeAssigned += Model_DirectInitiativeAssigned;
            model.InitiativeSelectionReadying += Model_InitiativeSelectionReadying;
            model.InitiativeSelectionCompleted += Model_InitiativeSelectionCompleted;
            model.InitiativeModifiersChanged += Model_InitiativeModifiersChanged;
            model.ActInAdvancePerformed += Model_ActInAdvancePerformed;
            model.NormalInitiativePerformed += Model_NormalInitiativePerformed;
            model.ActInAdvanceApplied += Model_ActInAdvanceApplied;
            model.NormalInitiativeApplied += Model_NormalInitiativeApplied;
            model.ThrowDirectionSet += Model_ThrowDirectionSet;
            model.ThrowModifiersChanged += Model_ThrowModifiersChanged;
            model.ThrowPerformed += Model_ThrowPerformed;
            model.ThrowApplied += Model_ThrowApplied;
            model.KillsRollReadied += Model_KillsRollReadied;
            model.KillsModifiersChanged += Model_KillsModifiersChanged;
            model.KillsPerformed += Model_KillsPerformed;
            model.KillsApplied += Model_KillsApplied;
            model.CloseWaiting += Model_CloseWaiting;
            model.CloseRequested += Model_CloseRequested;

            // Participants are loaded into the view before the flow starts. One Continue then
            // starts the flow, and every later step is driven by the handlers below.
            view.LoadParticipants(model.PlayerSituation, model.EnemySituation);
            model.Flow.Continue();
        }

        private void View_ContinueRequested(object sender, EventArgs e) {
            model.Flow.Continue();
        }

        /// <summary>
        /// The choice goes straight to the model, which also recalculates the current modifiers for
        /// the new type.
        /// </summary>
        private void View_InitiativeTypeSelected(object sender, InitiativeSelectionEventArgs e) {
            model.ChangeInitiativeType(e.IsActInAdvance);
        }

        /// <summary>
        /// A new factory is made per request. The flag picks which side's formation fills the
        /// supplied details view; false means the enemy.
        /// </summary>
        private void View_BattalionDetailsOpened(object sender, BattalionDetailsOpenedEventArgs e) {
            BattalionDetailsFactory detailsFactory = new BattalionDetailsFactory();

            if (e.isPlayer) {
                detailsFactory.MakeBattalionDetails(model.PlayerFormation, e.View);
                return;
            }

            detailsFactory.MakeBattalionDetails(model.EnemyFormation, e.View);
        }

        private void View_Closed(object sender, EventArgs e) {
            // The handler detaches itself first, so a repeated close from the view cannot raise
            // Finished a second time.
            view.Closed -= View_Closed;

            Finished?.Invoke(this, new HailResult(model.PlayerSituation.Damage, model.EnemySituation.Damage));
        }

        private void Model_InitiativeContended(object sender, EventArgs e) {
            view.StandardOpeningMessageDisplay();
        }

        private void Model_DirectInitiativeAssigned(object sender, bool toPlayer) {
            view.DirectInitiativeDisplay(toPlayer);
        }

        private void Model_InitiativeSelectionReadying(object sender, InitiativeSelectionEventArgs e) {
            view.ChangeInitiativeTypeDisplay(e.IsActInAdvance);
        }

        private void Model_InitiativeSelectionCompleted(object sender, EventArgs e) {
            view.CloseInitiativeTypeSelector();
        }

        private void Model_InitiativeModifiersChanged(object sender, HailInitiativeProspect modifiers) {
            view.ShowInitiativeModifiers(modifiers);
        }

        private void Model_ActInAdvancePerformed(object sender, RollResult result) {
            view.ActInAdvanceExecution(result);
        }

        private void Model_NormalInitiativePerformed(object sender, RollResult result) {
            view.NormalInitiativeExecution(result);
        }

        /// <summary>
        /// Application events continue the flow without waiting for the player. The handlers for
        /// normal initiative, throws and kills being applied do the same.
        /// </summary>
        private void Model_ActInAdvanceApplied(object sender, EventArgs e) {
            model.Flow.Continue();
        }

        private void Model_NormalInitiativeApplied(object sender, EventArgs e) {
            model.Flow.Continue();
        }

        private void Model_ThrowDirectionSet(object sender, bool isPlayerThrowing) {
            view.ArrangeThrowDirection(isPlayerThrowing);
        }

        private void Model_ThrowModifiersChanged(object sender, Vellezo.Cent.Combat.Modifiers.ModifierList modifiers) {
            view.ShowThrowModifiers(modifiers);
        }

        private void Model_ThrowPerformed(object sender, ResultThrow result) {
            view.ThrowExecution(result);
        }

        private void Model_ThrowApplied(object sender, ResultThrow e) {
            model.Flow.Continue();
        }

        private void Model_KillsRollReadied(object sender, bool isPlayerThrowing) {
            view.ArrangeKills(isPlayerThrowing);
        }

        private void Model_KillsModifiersChanged(object sender, HailKillsProspect modifiers) {
            view.ShowKillsModifiers(modifiers);
        }

        private void Model_KillsPerformed(object sender, ResultKills result) {
            view.KillsExecution(result);
        }

        private void Model_KillsApplied(object sender, ResultKills e) {
            model.Flow.Continue();
        }

        /// <summary>
        /// Waiting to close only lets the view offer closing; the actual Close comes later through
        /// CloseRequested.
        /// </summary>
        private void Model_CloseWaiting(object sender, EventArgs e) {
            view.AllowClose();
        }

        private void Model_CloseRequested(object sender, EventArgs e) {
            view.Close();
        }
    }
}
