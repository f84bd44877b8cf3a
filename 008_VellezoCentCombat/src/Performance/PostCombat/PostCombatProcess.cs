/*
 * Turns a finished combat into post-combat results and drives what follows. The constructor
 * subscribes to the combat's CombatFinished event, and the handler scores every performance pair,
 * shows the results in a newly made view, applies results and knockouts, and records the round
 * count. When the view closes, either a loot process runs first or Processed is raised at once;
 * both paths carry the game-over flag captured at the knockout step. IsFromFormation and any
 * battle register must be set before the combat finishes, because the handler reads them at that
 * point.
 */
using Vellezo.Cent.Combat.Formation.Engagement.Individual;
using Vellezo.Cent.Combat.Looting;
using Vellezo.Cent.Combat.Performance.PostCombat.UI;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.Combat.Performance.PostCombat
{
    public class PostCombatProcess
    {
        private IPostCombatViewFactory viewFactory;
        private PerformanceResultCalculator performanceResultCalculator;
        private PerformanceResultApplier applier;
        private bool isFromFormation;
        private bool gameOverOutcome;
        private PostCombatKoApplier koApplier;
        private PostCombatMeasurementsRegistrar measurementRegistrar;
        private EntityAccessor entityAccessor;
        private LootFactory lootFactory;

        public event EventHandler<PostCombatProcessedEventArgs> Processed;

        /// <summary>
        /// Builds the result applier, knockout applier and measurement registrar from the accessors
        /// passed in; the calculator, view factory, entity accessor and loot factory are kept as
        /// given.
        /// </summary>
        public PostCombatProcess(IPostCombatViewFactory viewFactory, PerformanceResultCalculator performanceResultCalculator,
            Combat combat, IGlobalVarsAccessor globalVarsAccessor,
            EntityAccessor entityAccessor, LootFactory lootFactory)
        {
            this.performanceResultCalculator = performanceResultCalculator;
            this.viewFactory = viewFactory;
            this.entityAccessor = entityAccessor;
            this.lootFactory = lootFactory;
            applier = new PerformanceResultApplier(entityAccessor.GetPlayerAccessor(), entityAccessor.GetCenturyAccessor());
            isFromFormation = false;
            koApplier = new PostCombatKoApplier(globalVarsAccessor, entityAccessor);
            measurementRegistrar = new PostCombatMeasurementsRegistrar(globalVarsAccessor);
            gameOverOutcome = false;

            // Subscribing here ties this instance to the one combat passed in; the handler runs on
            // each raise of CombatFinished.
            combat.CombatFinished += Combat_CombatFinished;
        }

        public bool IsFromFormation
        {
            get => isFromFormation;
            set => isFromFormation = value;
        }

        /// <summary>
        /// Forwards to the applier, so it takes effect on the next Apply call.
        /// </summary>
        public void SetBattleRegister(IPostCombatBattleRegister postCombatBattleRegister)
        {
            applier.SetBattleRegister(postCombatBattleRegister);
        }

        private void Combat_CombatFinished(object sender, CombatEndEventArgs e)
        {
            CombatPerformance performance = e.CombatPerformance;
            IReadOnlyCollection<PerformanceResult> results = MakeResults(performance);

            var view = viewFactory.MakeView();
            view.Display(results, isFromFormation);

            applier.RegisterExpectationsConsequence(e.ExpectationsConsequence);
            applier.Apply(results);

            // Kill counts are written into the tracker before ApplyKo reads it, and the returned
            // flag is held until Processed is raised.
            CompleteKoTracker(e.KoTracker, performance);
            gameOverOutcome = koApplier.ApplyKo(e.KoTracker);

            measurementRegistrar.RegisterDuration(e.Rounds);

            // Loot is extracted now, before PerformanceEvaluationFinished below, but the loot
            // process starts only once the view closes; Processed then waits until that process
            // finishes.
            if (e.HasLoot)
            {
                var rawExtractor = lootFactory.MakeRawExtractor();
                var rawLootCollection = rawExtractor.Extract(performance);

                view.Closed += (_, _) =>
                {
                    LootProcess process = new LootProcess(lootFactory);
                    process.Finished += LootProcess_Finished;
                    process.Process(rawLootCollection);
                };
            }
            else {
                view.Closed += View_Closed;
            }

            // Called last, after the results and the loot extraction have read the performance.
            performance.PerformanceEvaluationFinished();
        }

        private void View_Closed(object sender, EventArgs e)
        {
            OnProcessed();
        }

        private void LootProcess_Finished(object sender, EventArgs e)
        {
            OnProcessed();
        }

        /// <summary>
        /// Counts killed pairs whose fighter is the player (KilledByPlayer) and killed pairs whose
        /// fighter belongs to the century people (KilledByPerson). For example, four pairs with the
        /// player as fighter, two of them killed, give KilledByPlayer = 2.
        /// </summary>
        private void CompleteKoTracker(CombatKoTracker tracker, CombatPerformance performace)
        {
            PlayerAccessor playerAccessor = entityAccessor.GetPlayerAccessor();
            tracker.KilledByPlayer = performace.PerformancePairs.Where(pp => playerAccessor.IsPlayer(pp.FighterId) && pp.IsKilled).Count();

            CenturyPersonSet centurySet = entityAccessor.GetCenturyAccessor().GetCenturyPeople();
            tracker.KilledByPerson = performace.PerformancePairs.Where(pp => centurySet.IsCenturyPerson(pp.FighterId) && pp.IsKilled).Count();
        }

        /// <summary>
        /// Builds one result per performance pair, in pair order. Each pair gets a consequence from
        /// its readable score. Valor is computed only for the player or century people and stays 0
        /// for everyone else. Kill damage is added according to whether the pair ended in a kill.
        /// </summary>
        private IReadOnlyCollection<PerformanceResult> MakeResults(CombatPerformance performance)
        {
            List<PerformanceResult> results = new List<PerformanceResult>();

            PlayerAccessor playerAccessor = entityAccessor.GetPlayerAccessor();
            CenturyAccessor centuryAccessor = entityAccessor.GetCenturyAccessor();

            foreach (IndividualPerformance performancePair in performance.PerformancePairs)
            {
                PerformanceResultConsequence consequence = performanceResultCalculator.Consequence(performancePair.ReadableScore);
                long performerId = performancePair.FighterId;
                bool isPlayerOrPerson = playerAccessor.IsPlayer(performerId) || centuryAccessor.GetCenturyPeople().IsCenturyPerson(performerId);
                int valor = 0;
                if (isPlayerOrPerson)
                {
                    // The slope comes from the opponent's side; when that is 0, the fighter's side
                    // coefficient is negated instead. For example, opponent side 0 and fighter
                    // side 2 give -2, while opponent side 3 gives 3 whatever the fighter's side
                    // is.
                    int slope = performancePair.Opponent.Side.SlopeCoefficient != 0
                        ? performancePair.Opponent.Side.SlopeCoefficient
                        : -performancePair.Fighter.Side.SlopeCoefficient;
                    // In formation combat, the overload also takes the opponent's front defense
                    // bonus and the fighter's formation attack modifier.
                    valor = isFromFormation
                        ? performanceResultCalculator.Valor(performancePair.Opponent.Character,
                            performancePair.Opponent.FormationModifiers.FrontDefenseBonus,
                            performancePair.Fighter.FormationModifiers.FormationAttackModifier,
                            performancePair.HealthPercentageDamage, slope)
                        : performanceResultCalculator.Valor(performancePair.Opponent.Character, performancePair.HealthPercentageDamage, slope);
                }

                PerformanceResult result = new PerformanceResult(performancePair, consequence, valor, isPlayerOrPerson);

                result.AddKillDamage(performanceResultCalculator.FormationDamageForKill(performancePair.IsKilled));
                results.Add(result);
            }

            return results;
        }

        /// <summary>
        /// Raised from both close paths, with the game-over flag stored by the knockout step.
        /// </summary>
        private void OnProcessed()
        {
            Processed?.Invoke(this, new PostCombatProcessedEventArgs(gameOverOutcome));
        }
    }

}
