/*
 * Connects one engagement's view and model. View events become model calls, and model events
 * become view updates or open sub-views. The constructor wires the handlers and fills the view
 * with the counter, both formations and the cohort status. It then advances the model's flow once
 * to start it. After that the flow moves on when the user issues continue, or by itself once
 * momentum, or an advantage without individual conflicts, has been applied. Opening hail and
 * individual conflicts run in sub-controllers whose Finished results go back into the model as
 * losses.
 */
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using Vellezo.Cent.Combat.Formation.Battalions.Details;
using Vellezo.Cent.Combat.Formation.Clash;
using Vellezo.Cent.Combat.Formation.Engagement.Individual;
using Vellezo.Cent.Combat.Formation.Engagement.Special;
using Vellezo.Cent.Combat.Formation.Goal;
using Vellezo.Cent.Combat.Formation.Throws;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Characters;
using System;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement
{
    public class EngagementController
    {
        readonly IEngagementView view;
        readonly EngagementModel model;
        /// <summary>
        /// Taken from the model in the constructor. Continue advances the engagement one step and
        /// is called from the user's continue and from the model's applied-momentum and
        /// applied-advantage events.
        /// </summary>
        readonly Common.General.IContextFlow engagementFlow;

        readonly OpeningHailFactory openingHailFactory;
        readonly FormationKillFactory formationKillFactory;
        readonly BattleGoalFactory battleGoalFactory;

        /// <summary>
        /// Hold the most recent sub-controller so its Finished handler can unsubscribe from it.
        /// Each new hail or individual-conflicts request overwrites the field.
        /// </summary>
        OpeningHailController openingHailController;
        FormationKillController formationKillController;

        /// <summary>
        /// Raised only after the view reports it has closed following the model's disengage. It
        /// carries whether the battle ended and whether the game is over.
        /// </summary>
        public event EventHandler<DisengagedEventArgs> Disengaged;

        public EngagementController(IEngagementView view, EngagementModel model, EngagementSubComponentFactory subComponentFactory)
        {
            this.view = view;
            this.model = model;

            // Only the three factories are kept; the sub-component factory itself is not stored.
            openingHailFactory = subComponentFactory.OpeningHailFactory;
            formationKillFactory = subComponentFactory.FormationKillFactory;
            battleGoalFactory = subComponentFactory.BattleGoalFactory;

            /// User's relations with the view
            view.CommitmentChanged += View_CommitmentChanged;
            view.ContinueIssued += View_ContinueIssued;
            view.ShowGoalRequested += View_ShowGoalRequested;
            view.GoalViewOpened += View_GoalViewOpened;
            view.BattalionDetailsOpened += View_BattalionDetailsOpened;
            view.PlayerOverviewRequested += View_PlayerOverviewRequested;
            view.PersonOverviewRequested += View_PersonOverviewRequested;
            view.ShieldPushActivated += View_ShieldPushActivated;
            view.ShieldPushDeactivated += View_ShieldPushDeactivated;
            view.PivotActivated += View_PivotActivated;
            view.PivotDeactivated += View_PivotDeactivated;
            view.FuryActivated += View_FuryActivated;
            view.FuryDeactivated += View_FuryDeactivated;
            view.ExtraMomentumActivated += View_ExtraMomentumActivated;
            view.ExtraMomentumDeactivated += View_ExtraMomentumDeactivated;

            /// Controller <<calls>> (model <<calls & sets>> view)
            model.RoundChanged += Model_RoundChanged;
            model.CohortEngagementChanged += Model_CohortEngagementChanged;
            model.EnemyCommitmentChanged += Model_EnemyCommitmentChanged;
            model.InitiativeProspectUpdated += Model_InitiativeProspectUpdated;
            model.ClashProspectUpdated += Model_ClashProspectUpdated;
            model.ApproachReady += Model_ApproachReady;
            model.ApproachRequested += Model_ApproachRequested;
            model.OpeningHailClosed += Model_OpeningHailClosed;
            model.InitiativeReady += Model_InitiativeReady;
            model.InitiativePerformed += Model_InitiativePerformed;
            model.TurnStarting += Model_TurnStarting;
            model.EnemyMomentumReady += Model_EnemyMomentumReady;
            model.PlayerMomentumReady += Model_PlayerMomentumReady;
            model.MomentumPerformed += Model_MomentumPerformed;
            model.MomentumApplied += Model_MomentumApplied;
            model.EnemyAdvantageReady += Model_EnemyAdvantageReady;
            model.PlayerAdvantageReady += Model_PlayerAdvantageReady;
            model.AdvantagePerformed += Model_AdvantagePerformed;
            model.AdvantageWithoutIndividualConflictsApplied += Model_AdvantageWithoutIndividualConflictsApplied;
            model.IndividualConflictsRequested += Model_IndividualConflictsRequested;
            model.PlayerSigniferKoApplied += Model_PlayerSigniferKoApplied;
            model.PlayerSpecialOrdersFullyDeactivated += Model_PlayerSpecialOrdersFullyDeactivated;
            model.EnemySpecialOrdersFullyDeactivated += Model_EnemySpecialOrdersFullyDeactivated;
            model.PlayerSpecialOrderDepleted += Model_PlayerSpecialOrderDepleted;
            model.EnemySpecialOrderActivated += Model_EnemySpecialOrderActivated;
            model.CravenValueChanged += Model_CravenValueChanged;
            model.CravenPenaltyApplied += Model_CravenPenaltyApplied;
            model.RoundClosing += Model_RoundClosing;
            model.DisengageWaiting += Model_DisengageWaiting;
            model.EndBattleEvaluationRequested += Model_EndBattleEvaluationRequested;
            model.PlayerDefeated += Model_PlayerDefeated;
            model.EnemyDefeated += Model_EnemyDefeated;
            model.Disengaged += Model_Disengaged;

            // The view is filled before the flow starts, so the first step already has the
            // counter, both formations and the cohort status in place.
            view.SetEngagementCounter(model.CurrentEngagementCount, model.MaxEngagements);

            /// View <<load>> formations
            LoadFormations();
            ShowCohortStatus();

            /// flow
            engagementFlow = model.Flow;
            // All handlers are subscribed by this point, so any model event raised during this
            // first step already reaches the view.
            engagementFlow.Continue(); // done once to start

            // The goal view opens unasked only for the first engagement, with false. Later it
            // opens only through View_ShowGoalRequested, which passes true.
            if(model.CurrentEngagementCount == 1)
            {
                OpenGoalView(false);
            }
        }

        #region Model event handling
        // _________________________ Model to view ___________________________________________________

        private void Model_TurnStarting(object sender, EventArgs e)
        {
            // A new turn drops any leftover commitment-shift preview from the previous choice.
            view.HidePlayerCommitmentShift();
        }

        private void View_CommitmentChanged(object sender, ICommitment commitment)
        {
            // The model decides whether the commitment is accepted. If so, the view shows the
            // damage the shift would cost. If not, the view is set back to the commitment the
            // player's battalion still holds, so view and model agree again.
            if (model.SetPlayerCommitment(commitment))
            {
                var shiftDamage = model.PlayerCommitmentShiftPreview(commitment);
                view.ShowPlayerCommitmentShift(shiftDamage);
            }
            else
            {
                view.RevertPlayerCommitment(model.PlayerFormation.Battalion.CommitmentStatus.Commitment);
            }
        }

        private void View_ContinueIssued(object sender, EventArgs e)
        {
            engagementFlow.Continue();
        }

        private void View_ShowGoalRequested(object sender, EventArgs e)
        {
            OpenGoalView(true);
        }

        private void View_GoalViewOpened(object sender, IBattleGoalView goalView)
        {
            battleGoalFactory.MakeController(goalView);
        }

        private void View_BattalionDetailsOpened(object sender, BattalionDetailsOpenedEventArgs e)
        {
            // A new details factory is made per request. The flag in the args picks whether the
            // player's or the enemy's formation fills the given view.
            BattalionDetailsFactory factory = new BattalionDetailsFactory();
            if (e.isPlayer)
            {
                factory.MakeBattalionDetails(model.PlayerFormation, e.View);
            }
            else
            {
                factory.MakeBattalionDetails(model.EnemyFormation, e.View);
            }
        }

        private void View_ClosedDisengaged(object sender, EventArgs e)
        {
            // Unsubscribes itself first, so one disengage raises Disengaged once even if the view
            // is closed again later.
            view.Closed -= View_ClosedDisengaged;
            // The flags are read from the model at close time, not taken from the args the model
            // passed to Model_Disengaged.
            Disengaged?.Invoke(this, new DisengagedEventArgs(model.IsBattleEnd, model.IsGameOver));
        }

        private void View_PlayerOverviewRequested(object sender, EventArgs e)
        {
            IPlayerOverviewDisplay stickyUi = view.OpenPlayerOverviewDisplay();
            stickyUi.InitOverview(model.GetPlayerOverview());
        }

        private void View_PersonOverviewRequested(object sender, long personId)
        {
            CenturyPersonOverview overview = model.GetPersonOverview(personId);
            // When the model returns null for the id, no display is opened.
            if (overview != null)
            {
                ICenturyPersonOverviewDisplay stickyUi = view.OpenPersonOverviewDisplay();
                stickyUi.InitOverview(overview);
            }
        }

        /// <summary>
        /// Each special-order toggle in the view maps one to one onto an activate or deactivate
        /// call on the model. Only the pivot carries data: the character chosen as pivot.
        /// </summary>
        private void View_ShieldPushActivated(object sender, EventArgs e)
        {
            model.ActivateSOPlayerShieldPush();
        }

        private void View_ShieldPushDeactivated(object sender, EventArgs e)
        {
            model.DeactivateSOPlayerShieldPush();
        }

        private void View_PivotActivated(object sender, Characters.Character pivot)
        {
            model.ActivateSOPlayerPivot(pivot);
        }

        private void View_PivotDeactivated(object sender, EventArgs e)
        {
            model.DeactivateSOPlayerPivot();
        }

        private void View_FuryActivated(object sender, EventArgs e)
        {
            model.ActivateSOPlayerFury();
        }

        private void View_FuryDeactivated(object sender, EventArgs e)
        {
            model.DeactivateSOPlayerFury();
        }

        private void View_ExtraMomentumActivated(object sender, EventArgs e)
        {
            model.ActivateSOPlayerExtraMomentum();
        }

        private void View_ExtraMomentumDeactivated(object sender, EventArgs e)
        {
            model.DeactivateSOPlayerExtraMomentum();
        }

        private void Model_ApproachReady(object sender, EventArgs e)
        {
            view.ArrangeApproach();
        }

        private void Model_ApproachRequested(object sender, EventArgs e)
        {
            // The hail sub-controller gets both formations and the newly opened view. Its result
            // reaches the model in OpeningHailController_Finished.
            IOpeningHailView hailView = view.OpenOpeningHailView();
            openingHailController = openingHailFactory.MakeController(model.PlayerFormation, model.EnemyFormation, hailView);
            openingHailController.Finished += OpeningHailController_Finished;
        }

        private void Model_OpeningHailClosed(object sender, EndOfHailConsequence consequence)
        {
            view.ShowEndOfHail(consequence);
        }

        private void Model_RoundChanged(object sender, int newRound)
        {
            view.ChangeRound(newRound);
        }

        private void Model_CohortEngagementChanged(object sender, string cohortEngagementDescription)
        {
            view.ChangeCohortEngagement(cohortEngagementDescription);
        }

        private void Model_EnemyCommitmentChanged(object sender, ICommitment commitment)
        {
            view.UpdateEnemyCommitment(commitment);
        }

        private void Model_ClashProspectUpdated(object sender, ClashProspect clashProspect)
        {
            // The same view call serves both prospects. False marks a clash prospect, and true, in
            // Model_InitiativeProspectUpdated, marks an initiative prospect.
            view.ShowClashProspect(clashProspect, false);
        }

        private void Model_InitiativeReady(object sender, EventArgs e)
        {
            // The initiative step is arranged around the player battalion's current commitment.
            view.ArrangeInitiativeSeizing(model.PlayerFormation.Battalion.CommitmentStatus.Commitment);
        }

        private void Model_InitiativeProspectUpdated(object sender, ClashProspect clashProspect)
        {
            view.ShowClashProspect(clashProspect, true);
        }

        private void Model_InitiativePerformed(object sender, RollResult initiativeResult)
        {
            view.InitiativeExecution(initiativeResult);
        }

        private void Model_PlayerMomentumReady(object sender, EventArgs e)
        {
            view.ArrangeMomentumPlayer();
        }

        private void Model_EnemyMomentumReady(object sender, EventArgs e)
        {
            view.ArrangeMomentumEnemy();
        }

        private void Model_MomentumPerformed(object sender, ResultMomentum clashResult)
        {
            view.MomentumExecution(clashResult);
        }

        /// <summary>
        /// Once momentum is applied, no user input is awaited, so the flow is advanced here
        /// directly.
        /// </summary>
        private void Model_MomentumApplied(object sender, EventArgs e)
        {
            engagementFlow.Continue();
        }

        private void Model_EnemyAdvantageReady(object sender, EventArgs e)
        {
            view.ArrangeAdvantageEnemy();
        }

        private void Model_PlayerAdvantageReady(object sender, EventArgs e)
        {
            view.ArrangeAdvantagePlayer();
        }

        private void Model_AdvantagePerformed(object sender, ResultAdvantage advantageResult)
        {
            view.AdvantageExecution(advantageResult);
        }

        private void Model_AdvantageWithoutIndividualConflictsApplied(object sender, EventArgs e)
        {
            // Same as after momentum: with no individual conflicts to resolve, the flow continues
            // without waiting for the user.
            engagementFlow.Continue();
        }

        private void Model_IndividualConflictsRequested(object sender, IndividualConflictsInput inputData)
        {
            // This local shadows the field; this.view is the engagement view that opens the
            // formation-kill view.
            IFormationKillView view = this.view.OpenFormationKillView();
            formationKillController = formationKillFactory.MakeController(inputData, view);
            formationKillController.Finished += FormationKillController_Finished;
        }

        private void Model_PlayerSigniferKoApplied(object sender, OfficerKoEventArgs e)
        {
            view.LogSigniferKo(e.DeterminationDamage);
        }

        private void Model_PlayerSpecialOrdersFullyDeactivated(object sender, EventArgs e)
        {
            // The handlers are detached while the view clears its special orders. Any deactivation
            // events the view raises while clearing therefore do not call back into the model,
            // which has already deactivated them. They are reattached afterwards so the player can
            // toggle orders again.
            view.ShieldPushActivated -= View_ShieldPushActivated;
            view.ShieldPushDeactivated -= View_ShieldPushDeactivated;
            view.PivotActivated -= View_PivotActivated;
            view.PivotDeactivated -= View_PivotDeactivated;
            view.FuryActivated -= View_FuryActivated;
            view.FuryDeactivated -= View_FuryDeactivated;
            view.ExtraMomentumActivated -= View_ExtraMomentumActivated;
            view.ExtraMomentumDeactivated -= View_ExtraMomentumDeactivated;

            view.ClearAllPlayerSpecialOrders();

            view.ShieldPushActivated += View_ShieldPushActivated;
            view.ShieldPushDeactivated += View_ShieldPushDeactivated;
            view.PivotActivated += View_PivotActivated;
            view.PivotDeactivated += View_PivotDeactivated;
            view.FuryActivated += View_FuryActivated;
            view.FuryDeactivated += View_FuryDeactivated;
            view.ExtraMomentumActivated += View_ExtraMomentumActivated;
            view.ExtraMomentumDeactivated += View_ExtraMomentumDeactivated;
        }

        private void Model_EnemySpecialOrdersFullyDeactivated(object sender, EventArgs e)
        {
            view.ClearAllEnemySpecialOrders();
        }

        private void Model_EnemySpecialOrderActivated(object sender, string specialOrderId)
        {
            view.ShowEnemySpecialOrder(specialOrderId);
        }

        private void Model_PlayerSpecialOrderDepleted(object sender, UseDepletedEventArgs e)
        {
            view.SpecialOrderDepleted(e.SpecialOrderId);
        }

        private void Model_CravenValueChanged(object sender, ValueChangeEventArgs<int> change)
        {
            view.UpdateCraven(change.UpdatedValue);
        }

        private void Model_CravenPenaltyApplied(object sender, EventArgs e)
        {
            view.ShowCravenPenaltyWarning();
        }

        private void Model_RoundClosing(object sender, EndOfRoundConsequence consequence)
        {
            view.ShowEndOfRoundConsequence(consequence);
        }

        private void Model_DisengageWaiting(object sender, EventArgs e)
        {
            view.ArrangeDisengage();
        }

        private void Model_EndBattleEvaluationRequested(object sender, EventArgs e)
        {
            IEndBattleEvaluationView eval = view.OpenEndBattleEvaluationView();
            // Engagements still available after this one; for example, with MaxEngagements 3 and
            // CurrentEngagementCount 1, the evaluation gets 2.
            int engagementWithin = model.MaxEngagements - model.CurrentEngagementCount;
            battleGoalFactory.MakeEndBattleEvaluationController(eval, engagementWithin);
        }

        private void Model_PlayerDefeated(object sender, EventArgs e)
        {
            // The model's flag tells the view whether the player's collapse came from formation
            // size.
            view.DisplayPlayerCollapse(model.IsPlayerCollapsedBySize);
        }

        private void Model_EnemyDefeated(object sender, EventArgs e)
        {
            view.DisplayEnemyCollapse();
        }

        private void Model_Disengaged(object sender, DisengagedEventArgs e)
        {
            // Subscribing before Close means a Closed event raised from within Close is still
            // caught.
            view.Closed += View_ClosedDisengaged;
            view.Close();
        }
        #endregion

        #region Sub-controllers event handling
        // _________________________ Controller -> Controller _______________________________________

        private void OpeningHailController_Finished(object sender, HailResult result)
        {
            // Detaches from the stored controller, so a finished hail cannot apply its losses
            // twice.
            openingHailController.Finished -= OpeningHailController_Finished;

            model.ApplyLossesByHail(result);
        }

        private void FormationKillController_Finished(object sender, FormationKillResult lossesToApply)
        {
            formationKillController.Finished -= FormationKillController_Finished;

            // Losses are applied to the model first, then the same result is logged in the view.
            model.ApplyLossesByIndividuals(lossesToApply);

            view.LogIndividualConflictDamage(lossesToApply);
        }

        #endregion

        private void LoadFormations()
        {
            view.LoadParticipants(model.PlayerFormation, model.EnemyFormation);
        }

        private void ShowCohortStatus()
        {
            // The initial cohort status comes straight from the model. Later changes arrive
            // through Model_CohortEngagementChanged.
            view.ChangeCohortEngagement(model.GetCohortEngagement());
        }

        private void OpenGoalView(bool onRequest)
        {
            view.OpenGoalView(onRequest);
        }
    }
}
