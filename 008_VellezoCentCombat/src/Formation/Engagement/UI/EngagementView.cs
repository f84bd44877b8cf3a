/*
 * Drives the on-screen engagement between the player's and the enemy's formation. A controller
 * calls the public Arrange, Show and Execution methods phase by phase, and user input comes back
 * out through events. Each Arrange method sets which controls are interactive and which step
 * illustration shows, then enables continue. The continue handler locks the controls again and
 * raises ContinueIssued. Execution and consequence methods run coroutines that turn results into
 * log lines, publish them batch by batch, and then continue either at once or after a delay.
 * LoadParticipants prepares the child displays before the phases start; Close unloads them and
 * raises DestroyRequested, and Destroy raises Closed and removes the GameObject.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using Vellezo.Cent.Combat.Formation.Battalions.Details;
using Vellezo.Cent.Combat.Formation.Battalions.Details.UI;
using Vellezo.Cent.Combat.Formation.Clash;
using Vellezo.Cent.Combat.Formation.Engagement.Individual;
using Vellezo.Cent.Combat.Formation.Engagement.Individual.UI;
using Vellezo.Cent.Combat.Formation.Engagement.Messages;
using Vellezo.Cent.Combat.Formation.Engagement.Special.UI;
using Vellezo.Cent.Combat.Formation.Goal;
using Vellezo.Cent.Combat.Formation.Goal.UI;
using Vellezo.Cent.Combat.Formation.Throws;
using Vellezo.Cent.Combat.Formation.Throws.UI;
using Vellezo.Cent.Combat.Formation.UI.Battalions;
using Vellezo.Cent.Combat.Formation.UI.Commitments;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Common.UI.Fading;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.Formation.Engagement.UI
{
    public class EngagementView : MonoBehaviour, IEngagementView, IFadeoutDestroyable
    {
        // - BattalionUIs
        [SerializeField]
        private BattalionUI battalionUIPlayer;
        [SerializeField]
        private BattalionUI battalionUIEnemy;

        // - BattalionDepictors
        [SerializeField]
        private BattalionDepictor depictorPlayer;
        [SerializeField]
        private BattalionDepictor depictorEnemy;
        /// <summary>
        /// Each rout depictor plays its rout and then runs a callback: the player's opens the
        /// collapse alert, and the enemy's starts the delayed continue.
        /// </summary>
        [SerializeField]
        private RoutDepictor routDepictorPlayer;
        [SerializeField]
        private RoutDepictor routDepictorEnemy;

        // - MomentumDisplay
        [SerializeField]
        private MomentumDisplay momentumDisplay;

        // - ActiveSideDisplay
        [SerializeField]
        private ActiveSideDisplay battalionActiveDisplay;

        // - CommitmentDisplay
        [Space(10)]
        [SerializeField]
        private CommitmentDisplay commitmentDisplay;

        // - CommitmentSelector
        [Space(10)]
        [SerializeField]
        private CommitmentSelector commitmentSelector;

        /// <summary>
        /// Toggled only through IconNoClash: shown when a clash prospect cannot clash, and hidden
        /// on load and on disengage.
        /// </summary>
        [SerializeField]
        [Tooltip("Image used to show that the current overall Commitment will determine no Clash")]
        private Image imgNoClash;

        /// <summary>
        /// The container and the matching step image are switched on together. Unity hides children
        /// of an inactive object, so an image stays invisible unless this container is active too.
        /// </summary>
        [SerializeField]
        [Tooltip("The panel containing the step illustrations")]
        private RectTransform illustrationContainer;

        [SerializeField]
        [Tooltip("Image used to illustrate the Approach step")]
        private Image imgApproach;

        [SerializeField]
        [Tooltip("Image used to illustrate the Disengage step")]
        private Image imgDisengage;

        [SerializeField]
        private ClashCapacityDisplay clashCapacityDisplay;

        // - Continue Button
        [SerializeField]
        private Button btnContinue;

        // - EngagementRemainingDisplay
        [Space(10)]
        [SerializeField]
        private EngagementRemainingDisplay engagementCountDisplay;

        // - EngagementRoundDisplay
        [SerializeField]
        private EngagementRoundDisplay roundDisplay;

        // - EngagementLogCreator
        [SerializeField]
        private EngagementLogCreator logCreator;

        // - EngagementLogPublisher
        [SerializeField]
        private EngagementLogPublisher logPublisher;

        // - SpecialOrderMainControl
        [Space(10)]
        [SerializeField]
        [Tooltip("Allows the selection of the Special Orders for the player")]
        private SpecialOrderGroup specialOrders;

        [SerializeField]
        [Tooltip("Shows which Special Order is currently activated for the player")]
        private SpecialOrderPlayerDisplay specialOrderDisplayPlayer;

        [SerializeField]
        [Tooltip("Shows which Special Order is currently activated for the enemy")]
        private SpecialOrderDisplay specialOrderDisplayEnemy;

        [Space(10)]
        [SerializeField]
        private CenturyPeopleDisplay peopleSummaries;

        [SerializeField]
        private SigniferDisplay signiferSummary;

        [SerializeField]
        private SliderCraven cravenLeaderDisplay;

        [SerializeField]
        private CravenWarningDisplay cravenWarningDisplay;

        // - Prefabs
        [Space]
        [SerializeField]
        private PlayerOverviewDisplay playerOverviewDisplayPrefab;

        [SerializeField]
        private CenturyPersonOverviewDisplay personOverviewDisplayPrefab;

        [Space(10)]
        [SerializeField]
        [Tooltip("View for the opening hail of missiles")]
        private OpeningHailView hailViewPrefab;

        [SerializeField]
        [Tooltip("View for individual conflicts")]
        private FormationKillView killsViewPrefab;

        /// <summary>
        /// Its interaction follows AllowContinue, so battalion details can be opened only while the
        /// player may continue.
        /// </summary>
        [SerializeField]
        private BattalionDetailsLauncher detailsLauncher;

        [SerializeField]
        private BattleGoalView goalViewPrefab;

        /// <summary>
        /// Shares the continue gate; clicking it raises ShowGoalRequested instead of opening the
        /// goal view directly, so the owner decides whether to call OpenGoalView.
        /// </summary>
        [SerializeField]
        private Button btnShowGoal;

        [SerializeField]
        private EndBattleEvaluationView battleEvaluationPrefab;

        [SerializeField]
        private EngagementAlertDisplay alertDisplayPrefab;

        // - Tweakables
        [Space(10)]
        [SerializeField]
        private SharedFloat autoContinueDelay;

        /// <summary>
        /// Used only by the delayed, not-requested path of OpenGoalView; the auto-continue delay
        /// above is used by DelayedContinue.
        /// </summary>
        [SerializeField]
        [Tooltip("Delay before showing the goal when this view is opened for the first time")]
        private SharedFloat beforeGoalDelay;

        // - Events
        public event EventHandler ContinueIssued;

        public event EventHandler ShowGoalRequested;

        /// <summary>
        /// Raised by Destroy just before the GameObject is destroyed, whereas DestroyRequested is
        /// raised by Close and hands the teardown to its handler.
        /// </summary>
        public event EventHandler Closed;

        public event EventHandler DestroyRequested;

        /// <summary>
        /// Re-raised from the selector's change after the player's commitment display is updated;
        /// RevertPlayerCommitment detaches the handler, so a revert does not raise it.
        /// </summary>
        public event EventHandler<ICommitment> CommitmentChanged;

        public event EventHandler InitiativeSeizingArranged;

        /// <summary>
        /// This and the following special-order, overview and details events are relayed: handlers
        /// attach directly to the child component, so those serialized references must be assigned
        /// before anyone subscribes.
        /// </summary>
        public event EventHandler ShieldPushActivated
        {
            add => specialOrders.ShieldPushActivated += value;
            remove => specialOrders.ShieldPushActivated -= value;
        }

        public event EventHandler ShieldPushDeactivated
        {
            add => specialOrders.ShieldPushDeactivated += value;
            remove => specialOrders.ShieldPushDeactivated -= value;
        }

        public event EventHandler<Characters.Character> PivotActivated
        {
            add => specialOrders.PivotActivated += value;
            remove => specialOrders.PivotActivated -= value;
        }

        public event EventHandler PivotDeactivated
        {
            add => specialOrders.PivotDeactivated += value;
            remove => specialOrders.PivotDeactivated -= value;
        }

        public event EventHandler FuryActivated
        {
            add => specialOrders.FuryActivated += value;
            remove => specialOrders.FuryActivated -= value;
        }

        public event EventHandler FuryDeactivated
        {
            add => specialOrders.FuryDeactivated += value;
            remove => specialOrders.FuryDeactivated -= value;
        }

        public event EventHandler ExtraMomentumActivated
        {
            add => specialOrders.ExtraMomentumActivated += value;
            remove => specialOrders.ExtraMomentumActivated -= value;
        }

        public event EventHandler ExtraMomentumDeactivated
        {
            add => specialOrders.ExtraMomentumDeactivated += value;
            remove => specialOrders.ExtraMomentumDeactivated -= value;
        }

        public event EventHandler PlayerOverviewRequested
        {
            add => peopleSummaries.PlayerOverviewRequested += value;
            remove => peopleSummaries.PlayerOverviewRequested -= value;
        }

        public event EventHandler<long> PersonOverviewRequested
        {
            add => peopleSummaries.PersonOverviewRequested += value;
            remove => peopleSummaries.PersonOverviewRequested -= value;
        }

        /// <summary>
        /// Carries the freshly instantiated goal view so the subscriber can fill it.
        /// </summary>
        public event EventHandler<IBattleGoalView> GoalViewOpened;

        public event EventHandler<BattalionDetailsOpenedEventArgs> BattalionDetailsOpened
        {
            add => detailsLauncher.DetailsOpened += value;
            remove => detailsLauncher.DetailsOpened -= value;
        }

        /// <summary>
        /// Feeds both formations to the child displays and the log creator. It then resets the
        /// phase controls to a neutral state: no active side, no no-clash icon, no illustrations,
        /// and a hidden, locked commitment selector.
        /// </summary>
        public void LoadParticipants(PlayerFightingUnit playerFormation, EnemyFightingUnit enemyFormation)
        {
            battalionUIPlayer.LoadBattalion(playerFormation.Battalion);
            battalionUIEnemy.LoadBattalion(enemyFormation.Battalion);

            specialOrders.LoadFormations(playerFormation, enemyFormation);

            peopleSummaries.LoadCentury(playerFormation);

            signiferSummary.LoadSignifer(playerFormation.FormationSignifer, playerFormation.Battalion.BattalionStats.Cohesiveness);

            cravenWarningDisplay.LoadLeader(playerFormation.PlayerLeader);

            logCreator.LoadParticipants(playerFormation.PlayerLeader.Character.Name, playerFormation.Battalion.Unit.GetUnitName(), enemyFormation.Battalion.Unit.GetUnitName());

            battalionActiveDisplay.Hide();
            IconNoClash(false);
            HideIllustrations();
            commitmentSelector.Allow(false);
            commitmentSelector.Hide();
        }

        public void SetEngagementCounter(int currentCount, int max)
        {
            engagementCountDisplay.SetCurrentEngagement(currentCount, max);
        }

        public void ChangeRound(int newRound)
        {
            roundDisplay.ChangeRound(newRound);
        }

        public void ChangeCohortEngagement(string engagementDescription)
        {
            roundDisplay.ChangeCohortEngagement(engagementDescription);
        }

        /// <summary>
        /// Approach keeps momentum orders and leader position locked, but shows the Approach
        /// illustration and enables continue.
        /// </summary>
        public void ArrangeApproach()
        {
            clashCapacityDisplay.SetApproach();

            specialOrders.SetPlayerMomentumReady(false);

            peopleSummaries.LeaderPositionChangeable(false);

            illustrationContainer.gameObject.SetActive(true);
            imgApproach.gameObject.SetActive(true);

            AllowContinue(true);
        }

        /// <summary>
        /// Unlike the other executions, the hail path ends in OnContinue, which also locks the
        /// player controls, rather than in the delayed continue.
        /// </summary>
        public void ShowEndOfHail(EndOfHailConsequence consequence)
        {
            StartCoroutine(DepictEndOfHail(consequence));
        }

        /// <summary>
        /// Hides illustrations, then shows and unlocks the selector at the player's starting
        /// commitment and mirrors it in the commitment display. InitiativeSeizingArranged is raised
        /// last, after every control is set.
        /// </summary>
        public void ArrangeInitiativeSeizing(ICommitment playerInitialCommitment)
        {
            clashCapacityDisplay.SetInitiative();

            HideIllustrations();

            commitmentSelector.Show();
            commitmentSelector.SetToCommitment(playerInitialCommitment);
            commitmentSelector.Allow(true);
            commitmentDisplay.SetCommitmentPlayer(playerInitialCommitment);

            specialOrders.SetPlayerMomentumReady(false);

            AllowContinue(true);

            peopleSummaries.LeaderPositionChangeable(true);

            InitiativeSeizingArranged?.Invoke(this, null);
        }

        public void InitiativeExecution(RollResult result)
        {
            StartCoroutine(DepictInitiativeExecution(result));
        }

        /// <summary>
        /// When prospect.CanClash is false, the no-clash icon appears and both special-order
        /// controls are told that clashing is unavailable; true reverses all three.
        /// </summary>
        public void ShowClashProspect(ClashProspect prospect, bool isForInitiative = false)
        {
            IconNoClash(!prospect.CanClash);

            clashCapacityDisplay.ShowClashProspect(prospect, isForInitiative);

            specialOrders.SetCanClashStatus(prospect.CanClash);
            specialOrderDisplayPlayer.RefreshCanClashStatus(prospect.CanClash);
        }

        /// <summary>
        /// The player's momentum turn unlocks the commitment selector, the momentum special orders
        /// and leader position together. The player's previous momentum value is cleared before the
        /// new roll is shown.
        /// </summary>
        public void ArrangeMomentumPlayer()
        {
            battalionActiveDisplay.SetMomentum(true);
            clashCapacityDisplay.SetMomentum(true);

            AllowContinue(true);

            commitmentSelector.Allow(true);

            specialOrders.SetPlayerMomentumReady(true);

            peopleSummaries.LeaderPositionChangeable(true);

            momentumDisplay.UnsetMomentumPlayer();
        }

        /// <summary>
        /// Only the active-side displays and the enemy momentum are reset; the player's selectors
        /// stay as OnContinue left them.
        /// </summary>
        public void ArrangeMomentumEnemy()
        {
            battalionActiveDisplay.SetMomentum(false);
            clashCapacityDisplay.SetMomentum(false);

            momentumDisplay.UnsetMomentumEnemy();

            AllowContinue(true);
        }

        public void MomentumExecution(ResultMomentum momentumResult)
        {
            StartCoroutine(DepictMomentumExecution(momentumResult));
        }

        /// <summary>
        /// The player's turn highlights with (true, false) and ArrangeAdvantageEnemy uses (false,
        /// true); AdvantageExecution resets the highlight to (false, false).
        /// </summary>
        public void ArrangeAdvantagePlayer()
        {
            battalionActiveDisplay.SetAdvantage(true);
            clashCapacityDisplay.SetAdvantage(true);

            momentumDisplay.SuperiorityHighlight(true, false);

            AllowContinue(true);
        }

        public void ArrangeAdvantageEnemy()
        {
            battalionActiveDisplay.SetAdvantage(false);
            clashCapacityDisplay.SetAdvantage(false);

            momentumDisplay.SuperiorityHighlight(false, true);

            AllowContinue(true);
        }

        public void AdvantageExecution(ResultAdvantage advantageResult)
        {
            // StartCoroutine returns at the coroutine's first yield, so the highlight is cleared
            // while the log is still being published.
            StartCoroutine(DepictAdvantageExecution(advantageResult));
            momentumDisplay.SuperiorityHighlight(false, false);
        }

        public void ClearAllPlayerSpecialOrders()
        {
            specialOrders.UnsetAllOrders();
        }

        public void ClearAllEnemySpecialOrders()
        {
            specialOrderDisplayEnemy.RemoveAllIcons();
        }

        public void SpecialOrderDepleted(string specialOrderId)
        {
            specialOrders.SetUsesDepleted(specialOrderId);
        }

        public void ShowEnemySpecialOrder(string specialOrderId)
        {
            specialOrderDisplayEnemy.ShowOrderIcon(specialOrderId);
        }

        /// <summary>
        /// Only publishes the log; unlike LogIndividualConflictDamage, it never issues a continue.
        /// </summary>
        public void LogSigniferKo(int determinationDamage)
        {
            StartCoroutine(DepictSigniferKoDamage(determinationDamage));
        }

        public void LogIndividualConflictDamage(FormationKillResult losses)
        {
            StartCoroutine(DepictIndividualConflictDamage(losses));
        }

        /// <summary>
        /// The handler is detached while the selector is set back, so any change event raised
        /// during the reset is neither mirrored nor re-reported as CommitmentChanged. It is
        /// reattached afterward.
        /// </summary>
        public void RevertPlayerCommitment(ICommitment currentCommitment)
        {
            commitmentSelector.CommitmentChanged -= CommitmentSelector_CommitmentChanged;
            commitmentSelector.SetToCommitment(currentCommitment);
            commitmentDisplay.SetCommitmentPlayer(currentCommitment);
            commitmentSelector.CommitmentChanged += CommitmentSelector_CommitmentChanged;
        }

        public void UpdateEnemyCommitment(ICommitment newCommitment)
        {
            commitmentDisplay.SetCommitmentEnemy(newCommitment);
        }

        public void ShowPlayerCommitmentShift(CommitmentShiftDamage damage)
        {
            commitmentSelector.ShowCommitmentShift(damage);
        }

        public void HidePlayerCommitmentShift()
        {
            commitmentSelector.HideCommitmentShift();
        }

        public void ShowEndOfRoundConsequence(EndOfRoundConsequence consequence)
        {
            StartCoroutine(DepictEndOfRoundChanges(consequence));
        }

        /// <summary>
        /// The hail and kill views are parented to this view's transform, so destroying this
        /// GameObject destroys them too.
        /// </summary>
        public IOpeningHailView OpenOpeningHailView()
        {
            return Instantiate(hailViewPrefab, transform);
        }

        public IFormationKillView OpenFormationKillView()
        {
            return Instantiate(killsViewPrefab, transform);
        }

        /// <summary>
        /// A requested opening shows the goal at once; otherwise the view waits beforeGoalDelay
        /// seconds with continue disabled.
        /// </summary>
        public void OpenGoalView(bool onRequest)
        {
            if (onRequest)
            {
                OpenGoalView();
            }
            else
            {
                StartCoroutine(DepictGoalViewOpening());
            }
        }

        /// <summary>
        /// Closing the evaluation view acts like pressing continue, locking the controls and
        /// raising ContinueIssued.
        /// </summary>
        public IEndBattleEvaluationView OpenEndBattleEvaluationView()
        {
            IEndBattleEvaluationView view = Instantiate(battleEvaluationPrefab, transform);

            view.CloseRequested += EndBattleEvaluationView_CloseRequested;

            return view;
        }

        /// <summary>
        /// The alert is created only after the player's rout finishes. isInsufficientSize chooses
        /// which of its two displays appears, and closing the alert runs OnContinue.
        /// </summary>
        public void DisplayPlayerCollapse(bool isInsufficientSize)
        {
            Action onRoutDisplayed = delegate
            {
                // Instantiated without a parent, unlike the sub-views, so it is not destroyed
                // along with this view.
                var alertDisplay = Instantiate(alertDisplayPrefab);

                if (isInsufficientSize)
                {
                    alertDisplay.DisplayPlayerInsufficientSize();
                }
                else
                {
                    alertDisplay.DisplayPlayerRout();
                }

                alertDisplay.Closing += AlertDisplay_Closing;
            };

            routDepictorPlayer.DisplayRout(onRoutDisplayed);
        }

        /// <summary>
        /// The enemy collapse needs no confirmation: once the rout finishes, ContinueIssued follows
        /// after autoContinueDelay.
        /// </summary>
        public void DisplayEnemyCollapse()
        {
            Action onRoutDisplayed = delegate
            {
                StartCoroutine(DelayedContinue());
            };

            routDepictorEnemy.DisplayRout(onRoutDisplayed);
        }

        public void UpdateCraven(int cravenValue)
        {
            cravenLeaderDisplay.UpdateValue(cravenValue);
            cravenWarningDisplay.FeedCravenChanged(cravenValue);
        }

        public void ShowCravenPenaltyWarning()
        {
            cravenLeaderDisplay.ShowPenaltyWarning();
        }

        /// <summary>
        /// Disengage locks the same controls that LoadParticipants locks, but shows the Disengage
        /// illustration and enables continue so the player can move on.
        /// </summary>
        public void ArrangeDisengage()
        {
            clashCapacityDisplay.SetDisengage();
            IconNoClash(false);
            specialOrders.SetPlayerMomentumReady(false);
            peopleSummaries.LeaderPositionChangeable(false);

            commitmentSelector.Allow(false);
            commitmentSelector.Hide();

            illustrationContainer.gameObject.SetActive(true);
            imgDisengage.gameObject.SetActive(true);

            AllowContinue(true);
        }

        /// <summary>
        /// The overview displays are created at the scene root rather than under this view.
        /// </summary>
        public IPlayerOverviewDisplay OpenPlayerOverviewDisplay()
        {
            var display = Instantiate(playerOverviewDisplayPrefab);

            return display;
        }

        public ICenturyPersonOverviewDisplay OpenPersonOverviewDisplay()
        {
            return Instantiate(personOverviewDisplayPrefab);
        }

        /// <summary>
        /// Unloads the child displays but destroys nothing; destruction is left to whoever handles
        /// DestroyRequested.
        /// </summary>
        public void Close()
        {
            battalionUIPlayer.UnloadBattalion();
            battalionUIEnemy.UnloadBattalion();

            specialOrders.UnloadFormations();

            peopleSummaries.UnloadCentury();
            signiferSummary.UnloadSignifer();
            cravenWarningDisplay.UnloadLeader();

            DestroyRequested?.Invoke(this, null);
        }

        /// <summary>
        /// Closed is raised before the GameObject is destroyed. Destroy(gameObject) resolves to
        /// Unity's Object.Destroy rather than to this method, and Unity finishes the destruction
        /// after the current update, so handlers still see a live view.
        /// </summary>
        public void Destroy()
        {
            Closed?.Invoke(this, null);
            Destroy(gameObject);
        }

        /// <summary>
        /// The selector subscription made here is undone in OnDestroy and lifted briefly in
        /// RevertPlayerCommitment.
        /// </summary>
        private void Awake()
        {
            commitmentSelector.CommitmentChanged += CommitmentSelector_CommitmentChanged;
            
            btnContinue.onClick.AddListener(OnContinue);
            btnShowGoal.onClick.AddListener(OnShowGoalRequest);
        }
      
        private void OnDestroy()
        {
            commitmentSelector.CommitmentChanged -= CommitmentSelector_CommitmentChanged;
        }

        private void CommitmentSelector_CommitmentChanged(object sender, ICommitment newCommitment)
        {
            commitmentDisplay.SetCommitmentPlayer(newCommitment);
            CommitmentChanged?.Invoke(this, newCommitment);
        }

        private void EndBattleEvaluationView_CloseRequested(object sender, EventArgs e)
        {
            OnContinue();
        }

        private void AlertDisplay_Closing(object sender, EventArgs e)
        {
            OnContinue();
        }

        /// <summary>
        /// Locks every player control before raising ContinueIssued, so nothing can change until
        /// the next Arrange method reopens them. The button, the evaluation and alert close events,
        /// and the hail and end-of-round coroutines all end up here.
        /// </summary>
        private void OnContinue()
        {
            AllowContinue(false);
            commitmentSelector.Allow(false);
            specialOrders.SetPlayerMomentumReady(false);
            peopleSummaries.LeaderPositionChangeable(false);

            ContinueIssued?.Invoke(this, null);
        }

        private void OnShowGoalRequest()
        {
            ShowGoalRequested?.Invoke(this, null);
        }

        private void OpenGoalView()
        {
            var view = Instantiate(goalViewPrefab, transform);

            GoalViewOpened?.Invoke(this, view);
        }

        private void IconNoClash(bool active)
        {
            imgNoClash.gameObject.SetActive(active);
        }

        private void HideIllustrations()
        {
            illustrationContainer.gameObject.SetActive(false);
            imgApproach.gameObject.SetActive(false);
            imgDisengage.gameObject.SetActive(false);
        }

        /// <summary>
        /// Continue, show-goal and battalion details share this one gate.
        /// </summary>
        private void AllowContinue(bool allow)
        {
            btnContinue.interactable = allow;
            btnShowGoal.interactable = allow;

            detailsLauncher.AllowInteraction(allow);
        }

        /// <summary>
        /// The wait runs with continue disabled, and continue is re-enabled afterward whatever its
        /// earlier state.
        /// </summary>
        private IEnumerator DepictGoalViewOpening()
        {
            AllowContinue(false);

            yield return new WaitForSeconds(beforeGoalDelay.Value);

            OpenGoalView();

            AllowContinue(true);
        }

        private IEnumerator DepictEndOfHail(EndOfHailConsequence consequence)
        {
            var logLines = logCreator.ProduceLogAfterHail(consequence);
            yield return StartCoroutine(logPublisher.Publish(logLines));

            OnContinue();
        }

        private IEnumerator DepictInitiativeExecution(RollResult result)
        {
            var logLines = logCreator.ProduceLogInitiative(result);
            yield return StartCoroutine(logPublisher.Publish(logLines));

            yield return StartCoroutine(DelayedContinue());
        }

        private IEnumerator DepictMomentumExecution(ResultMomentum result)
        {
            var logMomentum = logCreator.ProduceLogMomentum(result);
            yield return StartCoroutine(logPublisher.Publish(logMomentum));

            // MomentumGained is credited to whichever side was active in the result.
            if (result.IsPlayerActive)
            {
                momentumDisplay.SetMomentumPlayer(result.MomentumGained);
            }
            else
            {
                momentumDisplay.SetMomentumEnemy(result.MomentumGained);
            }

            yield return StartCoroutine(DelayedContinue());
        }

        private IEnumerator DepictAdvantageExecution(ResultAdvantage result)
        {
            // The press is played only when at least one advantage succeeded, and on the side that
            // suffers it: if the player is active, the enemy depictor plays it.
            if (result.SuccessfulAdvantages > 0)
            {
                var battalionDepictor = result.IsPlayerActive ? depictorEnemy : depictorPlayer;
                battalionDepictor.EngagementAdvantagePressSuffered();
            }

            var logAdvantage = logCreator.ProduceLogAdvantage(result);

            yield return StartCoroutine(logPublisher.Publish(logAdvantage));

            yield return StartCoroutine(DelayedContinue());
        }

        private IEnumerator DepictSigniferKoDamage(int determinationDamage)
        {
            var lines = logCreator.ProduceLogSigniferKo(determinationDamage);
            yield return StartCoroutine(logPublisher.Publish(lines));
        }

        /// <summary>
        /// Damage and signifer valor loss are published as two batches, and the second starts only
        /// after the first finishes.
        /// </summary>
        private IEnumerator DepictIndividualConflictDamage(FormationKillResult losses)
        {
            var lines1 = logCreator.ProduceLogIndividualConflictDamage(losses.AccumulatedDamage);
            yield return StartCoroutine(logPublisher.Publish(lines1));

            var lines2 = logCreator.ProduceLogIndividualConflictSignifer(losses.SigniferValorLoss);
            yield return StartCoroutine(logPublisher.Publish(lines2));

            yield return StartCoroutine(DelayedContinue());
        }

        private IEnumerator DepictEndOfRoundChanges(EndOfRoundConsequence consequence)
        {
            // The craven-penalty log follows the end-of-round log; the sequence ends with
            // OnContinue, so controls are locked without the auto delay.
            var logLines1 = logCreator.ProduceLogEndOfRound(consequence);
            yield return StartCoroutine(logPublisher.Publish(logLines1));

            var logLines2 = logCreator.ProduceLogCraven(consequence.CravenPenalty);
            yield return StartCoroutine(logPublisher.Publish(logLines2));

            OnContinue();
        }

        /// <summary>
        /// Raises ContinueIssued after autoContinueDelay seconds without going through OnContinue,
        /// so the player controls keep their current state. For example, a delay of 1.5 fires the
        /// event 1.5 seconds after the last log batch.
        /// </summary>
        private IEnumerator DelayedContinue()
        {
            yield return new WaitForSeconds(autoContinueDelay.Value);

            ContinueIssued?.Invoke(this, null);
        }

        private void OnValidate()
        {
        }
    }
}
