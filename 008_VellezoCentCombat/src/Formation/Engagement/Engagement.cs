/*
 * Runs one engagement between a player fighting unit and an enemy fighting unit as a series of
 * rounds of up to two turns, driven from outside by calling the public phase methods in order and
 * reacting to the events they raise. The constructor builds its collaborators from the factory and
 * restores both battalions' imbalance, front and determination before any round starts. Each
 * Prepare method stores a ClashProspect in currentProspect, which the matching Perform method then
 * rolls against. Perform methods only compute results, and the Apply methods write them into the
 * battalions. When a clash gives a momentum superiority, the end-of-turn consequences are held
 * back until the advantage step, or until individual conflicts report back. The initiative winner
 * is kept in isPlayerInitiative and becomes the active side when a round starts; the second turn
 * hands activity to the other side.
 */
using System;
using System.Collections.Generic;
using Vellezo.Cent.Characters.NonAbilities.Info;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Combat.Formation.AI;
using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Combat.Formation.Clash;
using Vellezo.Cent.Combat.Formation.Engagement.Individual;
using Vellezo.Cent.Combat.Formation.Engagement.Special;
using Vellezo.Cent.Combat.Formation.Throws;
using Vellezo.Cent.Combat.Formation.Utils;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Combat.Modifiers;

namespace Vellezo.Cent.Combat.Formation.Engagement
{
    /// <summary>
    /// Holds the mutable battle state for both sides. Every public method reads or writes that
    /// state without locking, so calls are expected one at a time in phase order.
    /// </summary>
    public class Engagement
    {
        private readonly PlayerFightingUnit playerFormation;
        private readonly EnemyFightingUnit enemyFormation;
        private readonly InitiativeArbiter initiativeArbiter;
        private readonly ClashCapacityCalculator clashCapacityCalculator;
        private readonly DeterminationChangeCalculator determinationChangeCalculator;
        private readonly CohesionDamageCalculator cohesionDamageCalculator;
        private readonly CommitmentShiftDamageCalculator commitmentShiftDamageCalculator;
        private readonly FormationAttackSupportCalculator formationAttackSupportCalculator;
        /// <summary>
        /// Decides how many individual conflicts follow a successful advantage; ApplyAdvantage
        /// bypasses it and uses zero when a shield push is active or either side is routed.
        /// </summary>
        private readonly IndividualConflictsAmountPicker individualConflictsAmountPicker;
        /// <summary>
        /// One craven tracker per side. Only the player's tracker has its changes forwarded as an
        /// event and is checked for a penalty in FinishRound; the enemy's is passed to the enemy
        /// when it picks its leader's line.
        /// </summary>
        private readonly CravenTracker cravenStatusPlayer;
        private readonly CravenTracker cravenStatusEnemy;
        /// <summary>
        /// Built from the player's century size only, so collapse by size is tracked for the player
        /// side alone.
        /// </summary>
        private readonly CenturySizeCollapseChecker centurySizeCollapseChecker;
        /// <summary>
        /// Polled after individual conflicts are applied; its PlayerSigniferKilled event is
        /// subscribed in the constructor to lower player determination.
        /// </summary>
        private OfficerKoPoll afterConflictsOfficerPoll;
        /// <summary>
        /// Special order registers per side. At the end of a turn only the active side's register
        /// is deactivated, so the passive side's orders stay active.
        /// </summary>
        private readonly SpecialOrdersRegister soRegisterPlayer;
        private readonly SpecialOrdersRegister soRegisterEnemy;
        private readonly ClashRoller clashRoller;

        /// <summary>
        /// Written by PrepareInitiative, PrepareMomentumClash and PrepareAdvantageClash and read by
        /// the matching Perform method, so each Perform call needs its Prepare call first. CanClash
        /// is set only by the momentum preparation.
        /// </summary>
        private ClashProspect currentProspect;
        /// <summary>
        /// Maps the round number to an EngagementCohortStatus; EvaluateCohortEngagement asks it
        /// whenever the round changes.
        /// </summary>
        private EngagementTimer timer;
        private EngagementCohortStatus cohortEngagement;
        /// <summary>
        /// Snapshots both sides' cohesion in StartRound so FinishRound can take the round's total
        /// loss as a difference.
        /// </summary>
        private CohesionRoundOverseer roundCohesionLossTracker;
        /// <summary>
        /// Keeps the momentum last gained by each side. The sign of PlayerMomentumSuperiority
        /// decides who attacks in the advantage step.
        /// </summary>
        private MomentumCounter momentumCounter;
        /// <summary>
        /// Reset at each round start; reaching the second turn flips the active side in StartTurn.
        /// </summary>
        private TurnCounter turnCounter;
        /// <summary>
        /// Commitment each side held at its last memo update: after initiative and after every
        /// momentum step. It is the baseline for spotting disruptive commitment shifts and their
        /// damage.
        /// </summary>
        private LastCommitmentMemo lastCommitmentPlayer;
        private LastCommitmentMemo lastCommitmentEnemy;

        /// <summary>
        /// Starts at 0 and is increased at the start of each StartRound, so the first played round
        /// is 1.
        /// </summary>
        private int round;
        private bool isPlayerActive;
        private bool isPlayerInitiative;
        /// <summary>
        /// Lets the enemy pick its commitment only once while round is 0 or 1; from round 2 on it
        /// may change on every call.
        /// </summary>
        private bool hasEnemyInitialCommitment;
        private bool isLastEngagement;   // Indicates if the battle is supposed to end after this engagement, even if it doesn't end by itself.
        private bool isEndOfBattle;
        private bool isPlayerDefeated;
        /// <summary>
        /// Set by ApplyAdvantage when individual conflicts are requested, then applied and cleared
        /// by AfterIndividualConflictsApply. Between those two calls it is the only record of the
        /// pending end-of-turn effects.
        /// </summary>
        private EndOfTurnConsequenceSet consequencesAfterIndividualConflicts;

        public event EventHandler<int> RoundChanged;
        public event EventHandler<string> CohortEngagementChanged;
        public event EventHandler<ValueChangeEventArgs<int>> CravenValueChanged;
        public event EventHandler CravenPenaltyApplied;
        public event EventHandler<ICommitment> EnemyCommitmentChanged;
        public event EventHandler<string> EnemySpecialOrderActivated;
        public event EventHandler<ClashProspect> InitiativeProspectChanged;
        public event EventHandler<ClashProspect> ClashProspectChanged;
        public event EventHandler ApproachReady;
        public event EventHandler InitiativeReady;
        public event EventHandler PlayerMomentumReady;
        public event EventHandler EnemyMomentumReady;
        public event EventHandler PlayerAdvantageReady;
        public event EventHandler EnemyAdvantageReady;
        public event EventHandler<EndOfHailConsequence> OpeningHailClosed;
        public event EventHandler ApproachRequested;
        public event EventHandler<RollResult> InitiativePerformed;
        public event EventHandler TurnStarting;
        public event EventHandler<ResultMomentum> MomentumPerformed;
        public event EventHandler<ResultAdvantage> AdvantagePerformed;
        public event EventHandler MomentumApplied;
        public event EventHandler AdvantageWithoutIndividualConflictsApplied;
        public event EventHandler<IndividualConflictsInput> IndividualConflictsRequested;
        public event EventHandler<EndOfRoundConsequence> RoundClosing;
        public event EventHandler DisengageWaiting;
        public event EventHandler EndBattleEvaluationRequested;
        /// <summary>
        /// Raised with the officer poll as sender rather than this engagement, unlike the other
        /// events.
        /// </summary>
        public event EventHandler<OfficerKoEventArgs> PlayerSigniferKoApplied;
        public event EventHandler PlayerDefeated;
        public event EventHandler EnemyDefeated;
        public event EventHandler<DisengagedEventArgs> Disengaged;

        public PlayerFightingUnit PlayerFormation { get => playerFormation; }
        public EnemyFightingUnit EnemyFormation { get => enemyFormation; }
        /// <summary>
        /// A battalion counts as routed once cohesion reaches zero or goes below it.
        /// </summary>
        public bool IsRoutedPlayer { get => IsRouted(playerFormation.Battalion); }
        public bool IsRoutedEnemy { get => IsRouted(enemyFormation.Battalion); }
        public bool IsPlayerCollapsedBySize { get => centurySizeCollapseChecker.IsCollapsed(playerFormation.CenturySize); }
        public SpecialOrdersRegister SpecialOrdersRegisterPlayer { get => soRegisterPlayer; }
        public SpecialOrdersRegister SpecialOrdersRegisterEnemy { get => soRegisterEnemy; }
        public bool IsPlayerInitiative { get => isPlayerInitiative; }
        public bool IsPlayerActive { get => isPlayerActive; }
        public bool IsLastEngagement { get => isLastEngagement; set => isLastEngagement = value; }
        public bool IsEndOfBattle { get => isEndOfBattle; }
        public bool IsPlayerDefeated { get => isPlayerDefeated; }
        public int Round => round;
        public int PlayerMomentumSuperiority => momentumCounter.PlayerMomentumSuperiority();
        /// <summary>
        /// True only during round 1 while the turn counter is not on its second turn. Round 1 turn
        /// 1 gives true; round 1 turn 2 and every later round give false.
        /// </summary>
        private bool IsFirstImpact => round == 1 && !IsLastTurnInRound();


        /// <summary>
        /// The order matters. The collaborators must exist before the first cohort evaluation and
        /// PrepareForStart, because both read them. The leaders and commitment statuses given to
        /// the craven trackers come from the formations passed in.
        /// </summary>
        public Engagement(PlayerFightingUnit playerFormation, EnemyFightingUnit enemyFormation, EngagementHelpersFactory componentsFactory)
        {
            this.playerFormation = playerFormation;
            this.enemyFormation = enemyFormation;
            this.playerFormation.EnteredNewEngagement();

            //initial data
            isLastEngagement = false;
            isEndOfBattle = false;
            isPlayerDefeated = false;

            //Collaborators
            timer = componentsFactory.MakeEngagementTimer();
            initiativeArbiter = componentsFactory.MakeInitiativeArbiter();
            clashCapacityCalculator = componentsFactory.MakeClashCapacityCalculator();
            determinationChangeCalculator = componentsFactory.MakeDeterminationChangeCalculator();
            cohesionDamageCalculator = componentsFactory.MakeCohesionDamageCalculator();
            commitmentShiftDamageCalculator = componentsFactory.MakeCommitmentShiftDamageCalculator();
            clashRoller = componentsFactory.MakeClashRoller();
            individualConflictsAmountPicker = componentsFactory.MakeIndividualConflictsAmountPicker();
            formationAttackSupportCalculator = componentsFactory.MakeFormationAttackSupportCalculator();
            cravenStatusPlayer = componentsFactory.MakeCravenTracker(playerFormation.PlayerLeader, playerFormation.Battalion.CommitmentStatus);
            cravenStatusEnemy = componentsFactory.MakeCravenTracker(enemyFormation.Leader, enemyFormation.Battalion.CommitmentStatus);
            // Taken from the player's century size itself, not from the factory, so it follows
            // that century's own collapse rule.
            centurySizeCollapseChecker = playerFormation.CenturySize.MakeCollapseChecker();
            afterConflictsOfficerPoll = componentsFactory.MakeOfficerKoPoll(playerFormation, enemyFormation);
            soRegisterPlayer = componentsFactory.MakeSpecialOrdersRegister(playerFormation.Battalion);
            soRegisterEnemy = componentsFactory.MakeSpecialOrdersRegister(enemyFormation.Battalion);

            //Subscriptions
            cravenStatusPlayer.CravenChanged += CravenStatus_CravenChanged;
            afterConflictsOfficerPoll.PlayerSigniferKilled += AfterConflictsOfficerPoll_PlayerSigniferKilled;

            //Round Counter
            roundCohesionLossTracker = new CohesionRoundOverseer();

            //Momentum Counter
            momentumCounter = new MomentumCounter();

            //Turn counter
            turnCounter = new TurnCounter();

            //Commitment Shift memory
            lastCommitmentPlayer = new LastCommitmentMemo();
            lastCommitmentEnemy = new LastCommitmentMemo();

            round = 0;
            hasEnemyInitialCommitment = false;

            // Evaluated with round 0 so an initial cohort status is stored. Later evaluations then
            // report only actual changes.
            EvaluateCohortEngagement();
            // Resets imbalance, restores the front line and fills determination to its maximum for
            // both battalions before round 1.
            PrepareForStart();
        }

        /// <summary>
        /// Returns true when the timer reports the new round as disengaged. In that case the turn
        /// counter, active side and cohesion snapshot are left as they were. RoundChanged is raised
        /// before that check, so listeners see the new number even for a disengaged round.
        /// </summary>
        public bool StartRound()
        {
            round++;
            RoundChanged?.Invoke(this, round);
            if (EvaluateCohortEngagement() == EngagementCohort.Disengaged)
            { return true; }

            turnCounter.Reset();
            // The side that won the latest initiative roll acts first in every round.
            isPlayerActive = isPlayerInitiative;
            roundCohesionLossTracker.NewRound(CurrentCohesionPlayer(), CurrentCohesionEnemy());
            return false;
        }
        /// <summary>
        /// The determination change comes from cohesion lost during the whole round by each side,
        /// compared through the calculator and split into per-side values by EndOfRoundConsequence.
        /// The craven penalty is checked for the player only. Impetus loss is read from each
        /// battalion's determination comparer after determination has been altered.
        /// </summary>
        public void FinishRound()
        {
            Battalion playerBattalion = playerFormation.Battalion;
            Battalion enemyBattalion = enemyFormation.Battalion;

            int roundLossPlayer = roundCohesionLossTracker.RoundLossPlayer(CurrentCohesionPlayer());
            int roundLossEnemy = roundCohesionLossTracker.RoundLossEnemy(CurrentCohesionEnemy());

            int determinationChange = determinationChangeCalculator.ChangeByDamage(roundLossPlayer, roundLossEnemy);
            CravenPenalty cravenPenalty = cravenStatusPlayer.CheckPenalty();
            EndOfRoundConsequence endOfRoundConsequences = new EndOfRoundConsequence(determinationChange, cravenPenalty);

            // A zero change skips both AlterDetermination calls.
            if (determinationChange != 0)
            {
                playerBattalion.AlterDetermination(endOfRoundConsequences.DeterminationChangePlayer);
                enemyBattalion.AlterDetermination(endOfRoundConsequences.DeterminationChangeEnemy);
            }

            if (cravenPenalty.AnyPenalty)
            {
                playerFormation.ApplyCravenPenalty(cravenPenalty);
                CravenPenaltyApplied?.Invoke(this, null);
            }

            // Computed after the determination change has been applied to both battalions.
            endOfRoundConsequences.ImpetusLossPlayer = playerBattalion.DeterminationComparer.MoraleLoss();
            endOfRoundConsequences.ImpetusLossEnemy = enemyBattalion.DeterminationComparer.MoraleLoss();
            playerBattalion.LoseImpetus(endOfRoundConsequences.ImpetusLossPlayer);
            enemyBattalion.LoseImpetus(endOfRoundConsequences.ImpetusLossEnemy);

            RoundClosing?.Invoke(this, endOfRoundConsequences);
        }
        public bool IsLastTurnInRound() => turnCounter.IsSecondTurn();
        /// <summary>
        /// TurnStarting is raised before the counter moves, so handlers see the previous turn
        /// count. On the second turn the active side flips, and only the newly active side's
        /// disruptive shift is cleared.
        /// </summary>
        public void StartTurn()
        {
            TurnStarting?.Invoke(this, null);
            turnCounter.IncrementTurn();
            if (turnCounter.IsSecondTurn())
            {
                isPlayerActive = !isPlayerActive;
            }
            ResetDisruptiveCommitmentShifts(onlyActive: true);
        }
        /// <summary>
        /// While round is 0 or 1 only the first call takes effect; a second call in round 1 returns
        /// at once. From round 2 each call lets the enemy reselect its commitment from the player's
        /// battalion, the round and the player's last momentum.
        /// </summary>
        public void EnemyChangeCommitment()
        {
            if (round <= 1)
            {
                if (hasEnemyInitialCommitment) { return; }
                else { hasEnemyInitialCommitment = true; }
            }
            EngagementSupportData engamentData = new EngagementSupportData(this.Round, momentumCounter.Player);
            enemyFormation.Battalion.CommitmentStatus.Commitment = enemyFormation.SelectCommitment(playerFormation.Battalion, engamentData);
            // The enemy leader's front-line placement is decided together with the commitment,
            // using the enemy's craven tracker.
            enemyFormation.Leader.IsFirstLine = enemyFormation.SelectLeaderFirstLine(cravenStatusEnemy);
            EnemyCommitmentChanged?.Invoke(this, enemyFormation.Battalion.CommitmentStatus.Commitment);
        }
        /// <summary>
        /// Does nothing when the two battalions cannot clash. An activator returning a null or
        /// empty name announces nothing, but Activate has already been called.
        /// </summary>
        public void EnemyChooseSpecialOrder()
        {
            if (!clashCapacityCalculator.CanClash(playerFormation.Battalion, enemyFormation.Battalion))
            { return; }
            EngagementSupportData engamentData = new EngagementSupportData(this.Round, momentumCounter.Player);
            ISpecialOrderActivator chosenSO = enemyFormation.SelectSpecialOrder(soRegisterEnemy, playerFormation.Battalion, engamentData);
            string activationName = chosenSO.Activate();
            if (!string.IsNullOrEmpty(activationName))
            {
                EnemySpecialOrderActivated?.Invoke(this, activationName);
            }
        }
        public void OnPrepareApproach() => ApproachReady?.Invoke(this, null);
        public void OnRequestApproach() => ApproachRequested?.Invoke(this, null);
        /// <summary>
        /// The determination change uses the cohesion drop actually seen on each battalion,
        /// measured before and after the damage, not the damage values in the hail result. The
        /// player's queued KOs are applied only after that, just before OpeningHailClosed is
        /// raised.
        /// </summary>
        public void AfterHailApply(HailResult result)
        {
            int cohesionLossPlayer = result.DamageToPlayer.Damage;
            int cohesionLossEnemy = result.DamageToEnemy.Damage;

            int before_cohesionPlayer = CurrentCohesionPlayer();
            int before_cohesionEnemy = CurrentCohesionEnemy();

            playerFormation.Battalion.DamageCohesionClash(cohesionLossPlayer);
            enemyFormation.Battalion.DamageCohesionClash(cohesionLossEnemy);

            int lossPlayer = before_cohesionPlayer - CurrentCohesionPlayer();
            int lossEnemy = before_cohesionEnemy - CurrentCohesionEnemy();

            int detChange = determinationChangeCalculator.ChangeByDamage(lossPlayer, lossEnemy);
            EndOfHailConsequence endOfHailConsequences = new EndOfHailConsequence(detChange);
            if (detChange != 0)
            {
                playerFormation.Battalion.AlterDetermination(endOfHailConsequences.DeterminationChangePlayer);
                enemyFormation.Battalion.AlterDetermination(endOfHailConsequences.DeterminationChangeEnemy);
            }

            playerFormation.CenturySize.ApplyEnqueuedKo();

            OpeningHailClosed?.Invoke(this, endOfHailConsequences);
        }
        /// <summary>
        /// Stores the initiative prospect for PerformInitiative to roll against.
        /// </summary>
        public void PrepareInitiative()
        {
            currentProspect = initiativeArbiter.CalculateInitiative(playerFormation, enemyFormation);
            InitiativeProspectChanged?.Invoke(this, currentProspect);
            InitiativeReady?.Invoke(this, null);
        }
        /// <summary>
        /// Only the active side's shield push counts here. The active side's disruptive shift is
        /// written into its commitment status before the capacity modifiers are computed. Both
        /// sides get the same clash parameters, and CanClash decides which branch PerformMomentum
        /// takes.
        /// </summary>
        public void PrepareMomentumClash()
        {
            // Returns the size of the change from the remembered commitment when the calculator
            // calls it disruptive, and 0 otherwise.
            int GetDisruptiveCommitmentShift(LastCommitmentMemo lastMemo, Battalion battalion)
            {
                if (commitmentShiftDamageCalculator.IsDisruptive(lastMemo, battalion.CommitmentStatus.Commitment))
                {
                    return lastMemo.CalculateShift(battalion.CommitmentStatus.Commitment);
                }
                else
                {
                    return 0;
                }
            }

            ClashParameterSet clashParameters = new ClashParameterSet();

            clashParameters.IsFirstImpact = IsFirstImpact;

            SpecialOrderShieldPush shieldPush = IsPlayerActive ? soRegisterPlayer.SpecialOrderShieldPush : soRegisterEnemy.SpecialOrderShieldPush;
            clashParameters.IsShieldPush = shieldPush.IsActive;

            if (IsPlayerActive)
            {
                playerFormation.Battalion.CommitmentStatus.TurnDisruptiveShift = GetDisruptiveCommitmentShift(lastCommitmentPlayer, playerFormation.Battalion);
            }
            else
            {
                enemyFormation.Battalion.CommitmentStatus.TurnDisruptiveShift = GetDisruptiveCommitmentShift(lastCommitmentEnemy, enemyFormation.Battalion);
            }

            ModifierList modifiersPlayer = clashCapacityCalculator.CalculateForMomentum(playerFormation.Battalion, playerFormation.PlayerLeader, clashParameters);
            ModifierList modifiersEnemy = clashCapacityCalculator.CalculateForMomentum(enemyFormation.Battalion, enemyFormation.Leader, clashParameters);

            currentProspect = new ClashProspect(modifiersPlayer, modifiersEnemy);
            currentProspect.CanClash = clashCapacityCalculator.CanClash(playerFormation.Battalion, enemyFormation.Battalion);
            currentProspect.IsFirstImpact = IsFirstImpact;

            ClashProspectChanged?.Invoke(this, currentProspect);

            // Indicate whose turn it is
            if (IsPlayerActive)
            {
                PlayerMomentumReady?.Invoke(this, null);
            }
            else
            {
                EnemyMomentumReady?.Invoke(this, null);
            }
        }
        /// <summary>
        /// Either side's active shield push counts here. A positive superiority makes the player
        /// active with that value. Zero or negative makes the enemy active with the negated value;
        /// for example, -2 gives the enemy an advantage of 2. CanClash is not set on this prospect.
        /// </summary>
        public void PrepareAdvantageClash()
        {
            ClashParameterSet clashParameters = new ClashParameterSet();

            clashParameters.IsFirstImpact = IsFirstImpact;
            clashParameters.IsShieldPush = this.soRegisterPlayer.SpecialOrderShieldPush.IsActive
                || this.soRegisterEnemy.SpecialOrderShieldPush.IsActive;

            ModifierList modifiersPlayer;
            ModifierList modifiersEnemy;
            EventHandler whoIsActive;

            if (this.PlayerMomentumSuperiority > 0)
            {
                modifiersPlayer = clashCapacityCalculator.CalculateForAdvantageActive(
                    playerFormation.Battalion, playerFormation.PlayerLeader, clashParameters, this.PlayerMomentumSuperiority);

                modifiersEnemy = clashCapacityCalculator.CalculateForAdvantagePassive(
                    enemyFormation.Battalion, enemyFormation.Leader, clashParameters);

                whoIsActive = PlayerAdvantageReady;
            }
            else
            {
                modifiersEnemy = clashCapacityCalculator.CalculateForAdvantageActive(
                    enemyFormation.Battalion, enemyFormation.Leader, clashParameters, -this.PlayerMomentumSuperiority);

                modifiersPlayer = clashCapacityCalculator.CalculateForAdvantagePassive(
                    playerFormation.Battalion, playerFormation.PlayerLeader, clashParameters);

                whoIsActive = EnemyAdvantageReady;
            }

            currentProspect = new ClashProspect(modifiersPlayer, modifiersEnemy);
            currentProspect.IsFirstImpact = IsFirstImpact;

            ClashProspectChanged?.Invoke(this, currentProspect);

            whoIsActive?.Invoke(this, null);
        }
        /// <summary>
        /// A successful roll gives the player initiative. Both memos then take the current
        /// commitments, so the first momentum step measures shifts from what was held at
        /// initiative.
        /// </summary>
        public void PerformInitiative()
        {
            RollResult initiativeResult = clashRoller.PlayerInitiative(currentProspect);
            isPlayerInitiative = initiativeResult.IsSuccessful;
            InitiativePerformed?.Invoke(this, initiativeResult);

            UpdateLastCommitment(lastCommitmentPlayer, playerFormation.Battalion);
            UpdateLastCommitment(lastCommitmentEnemy, enemyFormation.Battalion);
        }
        /// <summary>
        /// Determination by commitment is worked out first for both branches. With a clash, the
        /// active side rolls with its extra momentum, the momentum gained gives cohesion damage,
        /// and special order costs are charged. Without one, momentum comes from the two commitment
        /// values, and there is no cohesion damage or special order cost. Imbalance losses, craven
        /// updates and commitment shift damage follow in both cases.
        /// </summary>
        public ResultMomentum PerformMomentum()
        {
            // Seeds a side's end-of-turn effects from its current commitment and imbalance,
            // flagged by whether a clash took place.
            EndOfTurnConsequence CreateEndOfTurnConsequence(bool isClash, Battalion battalion)
            {
                return new EndOfTurnConsequence(
                    isClash,
                    battalion.CommitmentStatus.Commitment,
                    battalion.BattalionStats.Imbalance);
            }

            void ApplyOtherSpecialOrders(EndOfTurnConsequence formationEoTConsequence, Battalion battalion)
            {
                formationEoTConsequence.FatigueIncrementFormation += battalion.SpecialOrderStatus.GetAdditionalFatigueFormation();
                formationEoTConsequence.FatigueIncrementFrontLine += battalion.SpecialOrderStatus.GetAdditionalFatigueFrontLine();
            }

            DeterminationMomentumResult det = new DeterminationMomentumResult(
                determinationChangeCalculator.ChangeByCommitment(
                    CommitmentValuePlayer(),
                    CommitmentValueEnemy(),
                    IsFirstImpact));

            // The local functions below capture and write result; they are called only after both
            // branches have assigned it.
            ResultMomentum result;

            // Stores the shift damage for the active side only; ApplyMomentum charges its
            // Effective part to that side.
            void RegisterCommitmentShiftDamage(ICommitment newCommitment, LastCommitmentMemo memo)
            {
                CommitmentShiftDamage shiftDamage = commitmentShiftDamageCalculator.Calculate(memo, newCommitment);
                result.LossByCommitmentShift = shiftDamage;
            }
            // Adds the active side's special order costs to the end-of-turn effects and then
            // records the register's usage. Pivot handling exists only on the player branch, so
            // enemy pivots cost nothing here.
            void RegisterSpecialOrderCosts(EndOfTurnConsequenceSet endOfTurnConsequences)
            {
                if (IsPlayerActive)
                {
                    SpecialOrderShieldPush shieldPush = soRegisterPlayer.SpecialOrderShieldPush;
                    if (shieldPush.IsActive)
                    {
                        endOfTurnConsequences.Player.FatigueSupplement += shieldPush.AdditionalFatigue;
                    }

                    SpecialOrderPivot pivot = soRegisterPlayer.SpecialOrderPivot;
                    if (pivot.IsActive)
                    {
                        // The pivot costs three things: formation damage computed from the player
                        // leader, short-term fatigue on the pivot character, and impetus taken
                        // directly from that character's morale.
                        result.LossByPivotPlayer = soRegisterPlayer.SpecialOrderPivot.SelfFormationDamage(playerFormation.PlayerLeader);
                        pivot.Pivot.NonAbilityStats.Fatigue.ModifyShortTermFatigue(pivot.FatigueCost);
                        int impetusLoss = pivot.ImpetusLoss();
                        // Only a positive impetus loss is subtracted; zero or negative values
                        // leave impetus unchanged.
                        if (impetusLoss > 0)
                        {
                            pivot.Pivot.NonAbilityStats.Morale.Impetus -= impetusLoss;
                        }
                    }

                    ApplyOtherSpecialOrders(endOfTurnConsequences.Player, playerFormation.Battalion);

                    soRegisterPlayer.RegisterUsage();
                }
                else
                {
                    SpecialOrderShieldPush shieldPush = soRegisterEnemy.SpecialOrderShieldPush;
                    if (shieldPush.IsActive)
                    {
                        endOfTurnConsequences.Enemy.FatigueSupplement += shieldPush.AdditionalFatigue;
                    }

                    ApplyOtherSpecialOrders(endOfTurnConsequences.Enemy, enemyFormation.Battalion);

                    soRegisterEnemy.RegisterUsage();
                }
            }

            if (currentProspect.CanClash)
            {
                IEnumerable<RollResult> meterRolls = IsPlayerActive
                    ? clashRoller.PlayerMomentum(currentProspect, playerFormation.Battalion.SpecialOrderStatus.ExtraMomentum)
                    : clashRoller.EnemyMomentum(currentProspect, enemyFormation.Battalion.SpecialOrderStatus.ExtraMomentum);

                // The momentum meter is built from the rolled results; the no-clash branch builds
                // it from commitment values instead.
                IMomentumGainedMeter meterChange = new MomentumGainedMeterRoll(meterRolls);

                EndOfTurnConsequence consequencesPlayer = CreateEndOfTurnConsequence(isClash: true, playerFormation.Battalion);
                EndOfTurnConsequence consequencesEnemy = CreateEndOfTurnConsequence(isClash: true, enemyFormation.Battalion);

                EndOfTurnConsequenceSet endOfTurnConsequences = new EndOfTurnConsequenceSet(consequencesPlayer, consequencesEnemy);

                result = new ResultMomentum(meterRolls, det, meterChange, endOfTurnConsequences);

                result.CohesionDamage = cohesionDamageCalculator.MomentumDamage(result.MomentumGained);

                RegisterSpecialOrderCosts(endOfTurnConsequences);
            }
            else
            {
                EndOfTurnConsequence consequencesPlayer = CreateEndOfTurnConsequence(isClash: false, playerFormation.Battalion);
                EndOfTurnConsequence consequencesEnemy = CreateEndOfTurnConsequence(isClash: false, enemyFormation.Battalion);

                EndOfTurnConsequenceSet endOfTurnConsequences = new EndOfTurnConsequenceSet(consequencesPlayer, consequencesEnemy);

                IMomentumGainedMeter meterChange = new MomentumGainedMeterCommitment(IsPlayerActive, CommitmentValuePlayer(), CommitmentValueEnemy());

                result = new ResultMomentum(det, meterChange, endOfTurnConsequences);
            }

            result.IsPlayerActive = IsPlayerActive;

            Imbalance imbalancePlayer = playerFormation.Battalion.BattalionStats.Imbalance;
            Imbalance imbalanceEnemy = enemyFormation.Battalion.BattalionStats.Imbalance;
            result.LossByImbalancePlayer = imbalancePlayer.TurnCohesionLoss();
            result.LossByImbalanceEnemy = imbalanceEnemy.TurnCohesionLoss();
            result.DeterminationChanges.LossByImbalancePlayer = imbalancePlayer.DeterminationLoss();
            result.DeterminationChanges.LossByImbalanceEnemy = imbalanceEnemy.DeterminationLoss();

            // Both craven trackers update after every momentum step, whether or not a clash
            // happened.
            cravenStatusPlayer.UpdateCraven();
            cravenStatusEnemy.UpdateCraven();

            // Must run before the memo updates below; updating first would compare the current
            // commitment with itself and always find no shift.
            if (IsPlayerActive)
            {
                ICommitment currentCommitment = playerFormation.Battalion.CommitmentStatus.Commitment;
                RegisterCommitmentShiftDamage(currentCommitment, lastCommitmentPlayer);
            }
            else
            {
                ICommitment currentCommitment = enemyFormation.Battalion.CommitmentStatus.Commitment;
                RegisterCommitmentShiftDamage(currentCommitment, lastCommitmentEnemy);
            }

            UpdateLastCommitment(lastCommitmentPlayer, playerFormation.Battalion);
            UpdateLastCommitment(lastCommitmentEnemy, enemyFormation.Battalion);

            // Only the active side's counter slot is overwritten, so superiority compares this
            // turn's momentum with the other side's latest value.
            UpdateActiveMomentum(result.MomentumGained);

            MomentumPerformed?.Invoke(this, result);
            return result;
        }
        /// <summary>
        /// The attacker is re-derived from the momentum superiority, not from the turn's active
        /// side; zero superiority makes the enemy the attacker. Only the attacker's shield push
        /// adds a damage bonus. The end-of-turn effects passed in come from the momentum result and
        /// are carried through unchanged.
        /// </summary>
        public ResultAdvantage PerformAdvantage(EndOfTurnConsequenceSet endOfTurnConsequences)
        {
            void RollFurious(out bool isPlayerActive, out IEnumerable<RollResult> rollFuriousResult)
            {
                isPlayerActive = this.PlayerMomentumSuperiority > 0;
                rollFuriousResult = isPlayerActive
                    ? clashRoller.PlayerAdvantage(currentProspect, playerFormation.Battalion.SpecialOrderStatus.Fury)
                    : clashRoller.EnemyAdvantage(currentProspect, enemyFormation.Battalion.SpecialOrderStatus.Fury);
            }

            RollFurious(out bool isPlayerActive, out IEnumerable<RollResult> rollFuriousResult);

            ResultAdvantage result = new ResultAdvantage(rollFuriousResult, endOfTurnConsequences);
            result.IsPlayerActive = isPlayerActive;

            Battalion attacker = isPlayerActive ? playerFormation.Battalion : enemyFormation.Battalion;
            Battalion defender = isPlayerActive ? enemyFormation.Battalion : playerFormation.Battalion;

            int shieldPushBonus = 0;
            SpecialOrderShieldPush shieldPush = isPlayerActive
                ? this.SpecialOrdersRegisterPlayer.SpecialOrderShieldPush
                : this.SpecialOrdersRegisterEnemy.SpecialOrderShieldPush;

            if (shieldPush.IsActive)
            {
                shieldPushBonus = shieldPush.DamageBonus;
            }

            result.CohesionDamage = cohesionDamageCalculator.AdvantageDamage(attacker, defender, result.SuccessfulAdvantages, shieldPushBonus);

            AdvantagePerformed?.Invoke(this, result);

            return result;
        }
        /// <summary>
        /// Clash damage goes to the passive side, while commitment shift loss goes to the active
        /// side. Pivot loss always goes to the player. With a clash and a non-zero superiority,
        /// read after PerformMomentum has updated the counter, the end-of-turn effects wait for the
        /// advantage path instead of being applied here.
        /// </summary>
        public void ApplyMomentum(ResultMomentum result)
        {
            if (result.IsClash)
            {
                (result.IsPlayerActive ? enemyFormation.Battalion : playerFormation.Battalion)
                    .DamageCohesionClash(result.CohesionDamage);
            }

            playerFormation.Battalion.LoseCohesionByImbalance(result.LossByImbalancePlayer);
            enemyFormation.Battalion.LoseCohesionByImbalance(result.LossByImbalanceEnemy);

            (result.IsPlayerActive ? playerFormation.Battalion : enemyFormation.Battalion)
                .LoseCohesionByCommitmentShift(result.LossByCommitmentShift.Effective);
            playerFormation.Battalion.LoseCohesionByPivot(result.LossByPivotPlayer);

            playerFormation.Battalion.AlterDetermination(result.DeterminationChanges.DeterminationByCommitmentPlayer);
            enemyFormation.Battalion.AlterDetermination(result.DeterminationChanges.DeterminationByCommitmentEnemy);
            // The imbalance values are stored as losses, so they are negated to lower
            // determination.
            playerFormation.Battalion.AlterDetermination(-result.DeterminationChanges.LossByImbalancePlayer);
            enemyFormation.Battalion.AlterDetermination(-result.DeterminationChanges.LossByImbalanceEnemy);

            if (!result.IsClash || this.PlayerMomentumSuperiority == 0)
            {
                EndOfTurnApplication(result.EndOfTurnConsequences);
            }

            MomentumApplied?.Invoke(this, null);
        }
        /// <summary>
        /// Damage is applied before routing is checked, so an advantage that routs a side also
        /// skips individual conflicts. When conflicts run, the end-of-turn effects are kept for
        /// AfterIndividualConflictsApply. Otherwise, including when the picker returns 0, they are
        /// applied at once.
        /// </summary>
        public void ApplyAdvantage(ResultAdvantage result)
        {
            (result.IsPlayerActive ? enemyFormation.Battalion : playerFormation.Battalion)
                .DamageCohesionClash(result.CohesionDamage);

            IndividualConflictsBasicData basicDataInput = new IndividualConflictsBasicData(playerFormation, enemyFormation, this.soRegisterPlayer.SpecialOrderPivot)
            {
                IsPlayerAttacking = result.IsPlayerActive,
                SuccessfulAdvantages = result.SuccessfulAdvantages
            };

            bool isShieldBashOnGoing = this.soRegisterPlayer.SpecialOrderShieldPush.IsActive || this.soRegisterEnemy.SpecialOrderShieldPush.IsActive;
            bool hasCollapsedFormation = this.IsRoutedPlayer || this.IsRoutedEnemy;
            bool isSkippedIndivConflicts = isShieldBashOnGoing || hasCollapsedFormation;
            int conflictsAmount = isSkippedIndivConflicts ? 0 : individualConflictsAmountPicker.PickAmount(basicDataInput);

            if (conflictsAmount > 0)
            {
                FormationAttackSupport atkSupport = formationAttackSupportCalculator.CalculateFormationAttack(basicDataInput);

                consequencesAfterIndividualConflicts = result.EndOfTurnConsequences;

                IndividualConflictsInput input = new IndividualConflictsInput(basicDataInput, atkSupport, result.EndOfTurnConsequences, conflictsAmount);
                IndividualConflictsRequested?.Invoke(this, input);
            }
            else
            {
                EndOfTurnApplication(result.EndOfTurnConsequences);
                AdvantageWithoutIndividualConflictsApplied?.Invoke(this, null);
            }
        }
        /// <summary>
        /// Needs an earlier ApplyAdvantage that requested conflicts; otherwise
        /// consequencesAfterIndividualConflicts is null when passed to EndOfTurnApplication.
        /// Attacker and defender losses are mapped back to sides through IsPlayerAttacker. The
        /// officer poll can lower player determination through its signifer event before the
        /// end-of-turn effects are applied.
        /// </summary>
        public void AfterIndividualConflictsApply(FormationKillResult lossesToApply)
        {
            AccumulatedDamage accDamage = lossesToApply.AccumulatedDamage;

            (accDamage.IsPlayerAttacker ? playerFormation.Battalion : enemyFormation.Battalion).DamageCohesionClash(accDamage.AttackerLoss);
            (accDamage.IsPlayerAttacker ? enemyFormation.Battalion : playerFormation.Battalion).DamageCohesionClash(accDamage.DefenderLoss);
            // A valor loss of zero skips the call.
            if (lossesToApply.SigniferValorLoss != 0)
            {
                playerFormation.ApplySigniferValorLoss(lossesToApply.SigniferValorLoss);
            }

            afterConflictsOfficerPoll.PollOfficers();

            EndOfTurnApplication(consequencesAfterIndividualConflicts);
            consequencesAfterIndividualConflicts = null;

            playerFormation.CenturySize.ApplyEnqueuedKo();
        }
        public void OnWaitDisengage() => DisengageWaiting?.Invoke(this, null);
        /// <summary>
        /// Flags the end of the battle before raising the event, so handlers reading IsEndOfBattle
        /// see true.
        /// </summary>
        public void OnEndBattleEvaluate()
        {
            isEndOfBattle = true;
            EndBattleEvaluationRequested?.Invoke(this, null);
        }
        /// <summary>
        /// Both flags are set and the player leader is killed, with the enemy unit's name as the
        /// cause, before PlayerDefeated is raised.
        /// </summary>
        public void OnPlayerDefeat()
        {
            isPlayerDefeated = true;
            isEndOfBattle = true;

            IHealthLossCause killCause = new HealthLossCauseLocalizable(this.enemyFormation.Battalion.Unit.GetLocalizableName());
            this.playerFormation.PlayerLeader.Character.NonAbilityStats.Health.Kill(killCause);
            PlayerDefeated?.Invoke(this, null);
        }
        public void OnEnemyDefeat()
        {
            isEndOfBattle = true;
            EnemyDefeated?.Invoke(this, null);
        }
        /// <summary>
        /// Clears the disruptive shift of both sides, not just the active one, and the freshly
        /// rotated flag of both battalions. The event carries the end-of-battle and defeat flags as
        /// they stand.
        /// </summary>
        public void OnDisengage()
        {
            ResetDisruptiveCommitmentShifts();
            ResetFreshlyRotated();
            Disengaged?.Invoke(this, new DisengagedEventArgs(isEndOfBattle, isPlayerDefeated));
        }

        // ================ Auxiliary calculations ================
        public CommitmentShiftDamage PlayerCommitmentShiftPeek(ICommitment peekingPlayerCommitment) => commitmentShiftDamageCalculator.Calculate(lastCommitmentPlayer, peekingPlayerCommitment);
        public string GetCohortEngagement() => cohortEngagement.Description;

        // ================ Private ================
        private void PrepareForStart()
        {
            PrepareForStart(playerFormation.Battalion);
            PrepareForStart(enemyFormation.Battalion);
        }
        /// <summary>
        /// Re-raises the player's craven change with this engagement as sender.
        /// </summary>
        private void CravenStatus_CravenChanged(object sender, ValueChangeEventArgs<int> change)
            => CravenValueChanged?.Invoke(this, change);
        /// <summary>
        /// Applies the determination damage before forwarding the event, so handlers see the
        /// reduced determination.
        /// </summary>
        private void AfterConflictsOfficerPoll_PlayerSigniferKilled(object sender, OfficerKoEventArgs e)
        {
            this.playerFormation.Battalion.AlterDetermination(-e.DeterminationDamage);
            this.PlayerSigniferKoApplied?.Invoke(sender, e);
        }
        /// <summary>
        /// Maximum determination is derived from the unit's current morale and bravery together
        /// with its side's depth adjustment and high ground value.
        /// </summary>
        private void PrepareForStart(Battalion battalion)
        {
            BattalionStatSet stats = battalion.BattalionStats;

            stats.Imbalance.ResetImbalance();
            stats.Cohesiveness.RestoreFrontToLimit();

            int hostCurrentMorale = battalion.Unit.Morale.CurrentMorale;
            int hostBravery = battalion.Unit.EffectiveAttributes.Bravery;
            int hostDepthAdjustment = battalion.Side.DepthAdjustment;
            int hostHighGroundPartialValue = battalion.Side.HighGround;
            stats.Determination.SetDeterminationToMax(hostCurrentMorale, hostBravery, hostDepthAdjustment, hostHighGroundPartialValue);
        }
        private void UpdateActiveMomentum(int momentum)
        {
            if (IsPlayerActive) { momentumCounter.Player = momentum; }
            else { momentumCounter.Enemy = momentum; }
        }
        private void UpdateLastCommitment(LastCommitmentMemo memo, Battalion battalion)
            => memo.LastCommitment = battalion.CommitmentStatus.Commitment;
        /// <summary>
        /// With onlyActive set, only the side currently active is cleared; without it, both sides
        /// are cleared.
        /// </summary>
        private void ResetDisruptiveCommitmentShifts(bool onlyActive = false)
        {
            if (!onlyActive || IsPlayerActive)
            {
                playerFormation.Battalion.CommitmentStatus.TurnDisruptiveShift = 0;
            }
            if (!onlyActive || !IsPlayerActive)
            {
                enemyFormation.Battalion.CommitmentStatus.TurnDisruptiveShift = 0;
            }
        }
        private void ResetFreshlyRotated()
        {
            playerFormation.Battalion.FreshlyRotated = false;
            enemyFormation.Battalion.FreshlyRotated = false;
        }
        /// <summary>
        /// Each side takes its fatigue and imbalance change. If the opposing side is flanked and
        /// the resulting imbalance is above zero, it drops by one; for example, 0 plus 2 becomes 2,
        /// which falls to 1. Only the active side's special orders are then deactivated.
        /// </summary>
        private void EndOfTurnApplication(EndOfTurnConsequenceSet consequences)
        {
            void ApplyToBattalion(Battalion battalion, EndOfTurnConsequence consequence, bool isOpponentFlanked)
            {
                battalion.AddClashFatigue(consequence.FatigueIncrementFormation, consequence.FatigueIncrementFrontLine, consequence.FatigueSupplement);

                battalion.BattalionStats.Imbalance.CurrentImbalance += consequence.ImbalanceChange;
                if (isOpponentFlanked && battalion.BattalionStats.Imbalance.CurrentImbalance > 0)
                {
                    battalion.BattalionStats.Imbalance.CurrentImbalance -= 1;
                }
            }

            ApplyToBattalion(playerFormation.Battalion, consequences.Player, enemyFormation.Battalion.Side.IsFlanked);
            ApplyToBattalion(enemyFormation.Battalion, consequences.Enemy, playerFormation.Battalion.Side.IsFlanked);

            if (IsPlayerActive)
            {
                soRegisterPlayer.DeactivateAll();
            }
            else
            {
                soRegisterEnemy.DeactivateAll();
            }
        }
        private int CommitmentValuePlayer() => BattleValuesRetriever.CommitmentValue(playerFormation.Battalion);
        private int CommitmentValueEnemy() => BattleValuesRetriever.CommitmentValue(enemyFormation.Battalion);
        private int CurrentCohesionPlayer() => playerFormation.Battalion.BattalionStats.Cohesiveness.Cohesion;
        private int CurrentCohesionEnemy() => enemyFormation.Battalion.BattalionStats.Cohesiveness.Cohesion;
        private bool IsRouted(Battalion battalion) => battalion.BattalionStats.Cohesiveness.Cohesion <= 0;

        /// <summary>
        /// Raises CohortEngagementChanged only when the timer's status differs from the stored one,
        /// but always returns the engagement state, changed or not.
        /// </summary>
        private EngagementCohort EvaluateCohortEngagement()
        {
            EngagementCohortStatus cohort = this.timer.CohortStatus(this.round);
            if (cohort != this.cohortEngagement)
            {
                this.cohortEngagement = cohort;
                this.CohortEngagementChanged?.Invoke(this, this.cohortEngagement.Description);
            }
            return cohort.Engagement;
        }
    }
}
