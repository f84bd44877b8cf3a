/*
 * Runs one battle as a chain of event-driven phases: an optional vow sacrifice, then engagements
 * and lulls in turn until an engagement reports game over or battle end. Each phase controller
 * comes from a factory. The battle subscribes to that controller's completion event, unsubscribes
 * in the handler, then launches the next phase, so one controller drives the flow at a time. A
 * battle end can pass through decoration assignment first. Closing registers end values, memorizes
 * fighting lines unless the game is over, finalizes the goal result, raises the goal, rout and
 * finished events, disposes both formations and closes the view.
 */
using System;
using System.Collections.Generic;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Sacrifice;
using Vellezo.Cent.Combat.Formation.Decorations;
using Vellezo.Cent.Combat.Formation.Engagement;
using Vellezo.Cent.Combat.Formation.Goal;
using Vellezo.Cent.Combat.Formation.Lull;
using Vellezo.Cent.GlobalVars;

namespace Vellezo.Cent.Combat.Formation
{
    public class Battle : IBattleTime
    {
        private PlayerFightingUnit playerFormation;
        private EnemyFightingUnit enemyFormation;
        private IBattleViewContainer viewContainer;
        /// <summary>
        /// Every phase controller is built through these factories; the battle only wires their
        /// events together.
        /// </summary>
        private BattlePhaseFactorySet phaseFactories;

        private VowSacrificeController vowSacrificeController;
        /// <summary>
        /// The live controllers are kept so each handler can unsubscribe from the same instance
        /// that raised the event.
        /// </summary>
        private EngagementController currentEngagementController;
        private LullController currentLullController;

        /// <summary>
        /// The goal is built from both battalions' cohesiveness and the minimum goal; its final
        /// result also depends on how many engagements remain.
        /// </summary>
        private BattleGoal battleGoal;
        private IBattleGoalXp battleGoalXp;
        private BattleDecorationChoice decorationChoice;

        /// <summary>
        /// Both counters start at elapsedTime, so a resumed battle keeps its numbering. Each launch
        /// increments its counter before building the controller, so a fresh battle's first
        /// engagement is number 1.
        /// </summary>
        private int engagementCount;
        private int lullCount;
        private int maxEngagements;
        private bool endBattleRotate;

        /// <summary>
        /// Keys are lull numbers that get a second lull. The value is false until that second lull
        /// is launched, then true, so it runs once; the caller's dictionary is changed in place.
        /// </summary>
        private Dictionary<int, bool> doubleLulls;

        private EndBattleValueRegistrar endBattleValueRegistrar;

        public event EventHandler<BattleGoalResult> GoalResultFinalized;
        public event EventHandler<BattleFinishedEventArgs> BattleFinished;
        public event EventHandler<EnemyRoutedEventArgs> EnemyRouted;

        /// <summary>
        /// The first phase is launched from inside the constructor, before the caller can subscribe
        /// to this battle's events.
        /// </summary>
        public Battle(PlayerFightingUnit playerFormation, EnemyFightingUnit enemyFormation,
                        IBattleViewContainer viewContainer, BattlePhaseFactorySet phaseFactories,
                        BattleBoundSet battleBounds, BattleDecorationChoice decorationChoice,
                        Dictionary<int, bool> doubleLulls, EndBattleValueRegistrar endBattleValueRegistrar, int elapsedTime)
        {
            this.playerFormation = playerFormation;
            this.enemyFormation = enemyFormation;
            this.viewContainer = viewContainer;
            this.phaseFactories = phaseFactories;

            battleGoal = new BattleGoal(
                playerFormation.Battalion.BattalionStats.Cohesiveness,
                enemyFormation.Battalion.BattalionStats.Cohesiveness,
                battleBounds.MinimumGoal);

            this.battleGoalXp = battleBounds.BattleGoalXp;

            this.engagementCount = elapsedTime;
            this.lullCount = elapsedTime;
            this.maxEngagements = battleBounds.MaxEngagements;

            this.decorationChoice = decorationChoice;

            this.doubleLulls = doubleLulls;

            this.endBattleValueRegistrar = endBattleValueRegistrar;

            this.endBattleRotate = battleBounds.EndBattleRotate;

            // The vow sacrifice is offered only at the start of a fresh battle (elapsedTime 0) and
            // only when the bounds allow it; otherwise the battle goes straight to an engagement.
            if (elapsedTime == 0 && battleBounds.AllowVowSacrifice)
            {
                LaunchVowSacrifice();
            }
            else
            {
                LaunchEngagement();
            }
        }

        public int EngagementCount { get => engagementCount; }
        public int LullCount { get => lullCount; }
        /// <summary>
        /// For example, maxEngagements 5 with engagementCount 3 gives 2, which is passed to
        /// MakeFinalResult.
        /// </summary>
        private int RemainingEngagements { get => maxEngagements - engagementCount; }

        private void VowSacrificeController_Completed(object sender, EventArgs e)
        {
            // Unsubscribing before launching the engagement keeps the finished controller from
            // starting the next phase a second time.
            vowSacrificeController.Completed -= VowSacrificeController_Completed;

            LaunchEngagement();
        }

        private void CurrentEngagementController_Disengaged(object sender, DisengagedEventArgs e)
        {
            currentEngagementController.Disengaged -= CurrentEngagementController_Disengaged;

            // Game over wins over battle end; if neither is set, the battle moves on to a lull.
            if (e.IsGameOver)
            {
                CloseBattle(gameOver: true);
            }
            else if (e.IsBattleEnd)
            {
                // The valor register and a goal result computed now decide the decorations.
                // CloseBattle computes the result again later, with the same remaining count,
                // because engagementCount does not change in between.
                IReadOnlyCollection<DecorationAssignmentPending> pendingDecorations = decorationChoice.ChooseDecorations(playerFormation.BattleValorRegister, battleGoal.MakeFinalResult(RemainingEngagements));

                // With no pending decorations, no assignment view is opened and the battle closes
                // at once.
                if (pendingDecorations.Count > 0)
                {
                    IDecorationAssignmentView view = viewContainer.OpenDecorationAssignment();
                    DecorationAssignmentController ctrl = phaseFactories.DecorationAssignmentFactory.MakeController(pendingDecorations, view);

                    // Closing waits until the player finishes assigning decorations.
                    ctrl.Finished += DecorationAssignmentController_Finished;
                }
                else
                {
                    CloseBattle();
                }
            }
            else
            {
                LaunchLull();
            }
        }

        private void CurrentLullController_LullClosed(object sender, EventArgs e)
        {
            currentLullController.LullClosed -= CurrentLullController_LullClosed;
            // Example with doubleLulls {2: false}: lull 2 closes, the entry becomes true and a
            // LastOfDouble lull still numbered 2 starts. When that one closes the entry is true,
            // so an engagement follows.
            if (doubleLulls.ContainsKey(lullCount) && !doubleLulls[lullCount])
            {
                doubleLulls[lullCount] = true;
                LaunchLull(isBis: true);
            }
            else
            {
                LaunchEngagement();
            }
        }

        private void DecorationAssignmentController_Finished(object sender, EventArgs e)
        {
            CloseBattle();
        }

        private void LaunchVowSacrifice()
        {
            vowSacrificeController = phaseFactories.VowSacrificeFactory.MakeController();
            vowSacrificeController.Completed += VowSacrificeController_Completed;
        }

        void LaunchEngagement()
        {
            // The engagement number passed to the controller already includes this engagement.
            engagementCount += 1;

            currentEngagementController = phaseFactories.EngagementFactory.MakeController(
                playerFormation, enemyFormation, viewContainer, battleGoal, battleGoalXp, engagementCount, maxEngagements);
            currentEngagementController.Disengaged += CurrentEngagementController_Disengaged;


        }

        private void LaunchLull(bool isBis = false)
        {
            LullType lullType;

            // A second-of-double lull does not increment lullCount, so both halves share one
            // number and one dictionary key.
            if (!isBis)
            {
                lullCount += 1;
                // Being a key is enough to make the lull FirstOfDouble, whatever the stored value.
                if (doubleLulls.ContainsKey(lullCount))
                {
                    lullType = LullType.FirstOfDouble;
                }
                else
                {
                    lullType = LullType.Normal;
                }
            }
            else
            {
                lullType = LullType.LastOfDouble;
            }

            currentLullController = phaseFactories.LullFactory.MakeController(playerFormation, enemyFormation, viewContainer, lullCount, lullType);
            currentLullController.LullClosed += CurrentLullController_LullClosed;
        }

        private void CloseBattle(bool gameOver = false)
        {
            // End values are registered while both formations are still intact, before they are
            // disposed below.
            endBattleValueRegistrar.RegisterFormationValues(playerFormation, enemyFormation);

            // After a game over the fighting lines are not memorized; otherwise the rotate flag
            // from the bounds decides how they are kept.
            if (!gameOver)
            {
                playerFormation.MemorizeFightingLines(endBattleRotate);
            }

            // The final result uses the engagements left unused, so a battle that ends early
            // passes a larger count.
            BattleGoalResult result = battleGoal.MakeFinalResult(RemainingEngagements);

            // Events fire in a fixed order: goal result, then an optional rout, then
            // BattleFinished, with the formations disposed between the last two.
            GoalResultFinalized?.Invoke(this, result);

            if (result.EnemyRouted)
            {
                // The rout event carries whether the enemy side was flanked.
                EnemyRouted?.Invoke(this, new EnemyRoutedEventArgs(enemyFormation.Battalion.Side.IsFlanked));
            }

            // The formations are disposed only after the goal and rout events, so those handlers
            // can still read them.
            playerFormation.Dispose();
            enemyFormation.Dispose();

            viewContainer.Close();

            BattleClosed(gameOver);
        }

        private void BattleClosed(bool gameOver)
        {
            // The event reports whether the battle ended in game over.
            BattleFinished?.Invoke(this, new BattleFinishedEventArgs(gameOver));
        }
    }

    /// <summary>
    /// Bundles a battle's limits. Vow sacrifice and end-battle rotation start false and can only be
    /// turned on through their setters after construction.
    /// </summary>
    public class BattleBoundSet
    {
        private readonly int maxEngagements;
        private readonly int minimumGoal;
        private readonly IBattleGoalXp battleGoalXp;
        private bool allowVowSacrifice;
        private bool endBattleRotate;

        public BattleBoundSet(int maxEngagements, int minimumGoal, IBattleGoalXp battleGoalXp)
        {
            this.maxEngagements = maxEngagements;
            this.minimumGoal = minimumGoal;
            this.battleGoalXp = battleGoalXp;
            allowVowSacrifice = false;
            endBattleRotate = false;
        }

        public int MaxEngagements { get => maxEngagements; }
        public int MinimumGoal { get => minimumGoal; }
        public IBattleGoalXp BattleGoalXp { get => battleGoalXp; }
        public bool AllowVowSacrifice { get => allowVowSacrifice; set => allowVowSacrifice = value; }
        public bool EndBattleRotate { get => endBattleRotate; set => endBattleRotate = value; }
    }
}
