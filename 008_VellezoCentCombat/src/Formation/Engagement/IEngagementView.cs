/*
 * Contract between the engagement screen and what drives it. The view raises events for player
 * input: commitment changes, continue, goal and detail requests, special order toggles, overview
 * requests and closing. The driver calls the Arrange, Show and Execution methods to present each
 * phase of a round. Shield push, pivot, fury and extra momentum each have an Activated and a
 * Deactivated event, and only PivotActivated carries a Character. Several Open methods return
 * sub-views that the caller then uses directly.
 */
using System;
using Vellezo.Cent.Characters;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using Vellezo.Cent.Combat.Formation.Battalions.Details;
using Vellezo.Cent.Combat.Formation.Clash;
using Vellezo.Cent.Combat.Formation.Engagement.Individual;
using Vellezo.Cent.Combat.Formation.Goal;
using Vellezo.Cent.Combat.Formation.Throws;
using Vellezo.Cent.Common.Rng;
using JetBrains.Annotations;

namespace Vellezo.Cent.Combat.Formation.Engagement
{
    public interface IEngagementView
    {
        /// <summary>
        /// Carries the commitment the player picked. RevertPlayerCommitment below can push a
        /// different commitment back to the view.
        /// </summary>
        event EventHandler<ICommitment> CommitmentChanged;
        event EventHandler ContinueIssued;
        event EventHandler ShowGoalRequested;
        event EventHandler<IBattleGoalView> GoalViewOpened;
        event EventHandler<BattalionDetailsOpenedEventArgs> BattalionDetailsOpened;
        event EventHandler Closed;
        event EventHandler ShieldPushActivated;
        event EventHandler ShieldPushDeactivated;
        event EventHandler<Character> PivotActivated;
        event EventHandler PivotDeactivated;
        event EventHandler FuryActivated;
        event EventHandler FuryDeactivated;
        event EventHandler ExtraMomentumActivated;
        event EventHandler ExtraMomentumDeactivated;
        event EventHandler PlayerOverviewRequested;
        /// <summary>
        /// Carries a long id rather than a Character, unlike PivotActivated.
        /// </summary>
        event EventHandler<long> PersonOverviewRequested;

        void LoadParticipants(PlayerFightingUnit playerFormation, EnemyFightingUnit enemyFormation);
        void SetEngagementCounter(int currentCount, int max);
        void ChangeRound(int newRound);
        void ChangeCohortEngagement(string engagementDescription);
        /// <summary>
        /// isForInitiative defaults to false, so callers that omit it get the non-initiative
        /// display.
        /// </summary>
        void ShowClashProspect(ClashProspect prospect, bool isForInitiative = false);
        void ArrangeApproach(); //Where the player and the enemy commitments are not shown and the player can't change his commitment
        void ShowEndOfHail(EndOfHailConsequence consequence);
        /// <summary>
        /// The initiative, momentum and advantage phases each have arrange methods and a matching
        /// Execution method that takes that phase's result.
        /// </summary>
        void ArrangeInitiativeSeizing(ICommitment playerInitialCommitment);
        void InitiativeExecution(RollResult result);
        /// <summary>
        /// Momentum and advantage have separate player and enemy arrange calls but a single
        /// execution call each.
        /// </summary>
        void ArrangeMomentumPlayer();
        void ArrangeMomentumEnemy();
        void MomentumExecution(ResultMomentum momentumResult);
        void ArrangeAdvantagePlayer();
        void ArrangeAdvantageEnemy();
        void AdvantageExecution(ResultAdvantage advantageResult);
        void ClearAllPlayerSpecialOrders();
        void ClearAllEnemySpecialOrders();
        void ShowEnemySpecialOrder(string specialOrderId);
        void SpecialOrderDepleted(string specialOrderId);
        void LogSigniferKo(int determinationDamage);

        void LogIndividualConflictDamage(FormationKillResult losses);
        /// <summary>
        /// Takes the commitment the view should show again, letting the driver undo a choice raised
        /// through CommitmentChanged.
        /// </summary>
        void RevertPlayerCommitment(ICommitment currentCommitment);
        void UpdateEnemyCommitment(ICommitment newCommitment);
        void ShowPlayerCommitmentShift(CommitmentShiftDamage damage);
        void HidePlayerCommitmentShift();
        void ShowEndOfRoundConsequence(EndOfRoundConsequence consequence);

        IOpeningHailView OpenOpeningHailView();
        IFormationKillView OpenFormationKillView();
        /// <summary>
        /// Unlike the other Open methods, this one returns nothing and takes an onRequest flag.
        /// </summary>
        void OpenGoalView(bool onRequest);
        IEndBattleEvaluationView OpenEndBattleEvaluationView();
        void DisplayPlayerCollapse(bool isInsufficientSize); //Used when either's collapse is not yet imminent but just happened
        void DisplayEnemyCollapse();
        void UpdateCraven(int cravenValue);
        void ShowCravenPenaltyWarning();
        void ArrangeDisengage();
        IPlayerOverviewDisplay OpenPlayerOverviewDisplay();
        ICenturyPersonOverviewDisplay OpenPersonOverviewDisplay();

        //Called when the battle ends, or between the opening hail and first mid-battle combat
        [UsedImplicitly] void Close();
    }
}
