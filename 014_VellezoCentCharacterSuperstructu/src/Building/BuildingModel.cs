/*
 * Runs the state and arithmetic of one Building minigame: the turn counter, the accumulated
 * production and the Quality and Push flags. The constructor turns the century's morale and
 * fatigue into modifiers, gathers the relevant stats and builds the producer and outcome factory.
 * Each turn the controller sets the flags, calls ExecuteTurn, then asks PreviewNextTurn for the
 * next range, and results go out through events. Once IsOver holds, GetFinalResult and then
 * ApplyResult close the game. The share of the target already reached, as a quadrant, steers every
 * production call.
 */
using System;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Levelable;
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.CharacterSuperstructure.Building {

    /// <summary>
    /// Core class of Building. Manages mostly calculations.
    /// </summary>
    public class BuildingModel {
        /// <summary>
        /// Quarters of ProductionFraction. Each bound belongs to the lower quadrant, so exactly
        /// 0.25 is quadrant 1.
        /// </summary>
        private const float QUADRANT_ONE = 1.0f / 4.0f;
        private const float QUADRANT_TWO = 2.0f / 4.0f;
        private const float QUADRANT_THREE = 3.0f / 4.0f;

        private IBuildingMainConfiguration mainSettings;
        private IBuildingWork specificWork;

        private Production totalProduction;
        private BuildingStatSet relevantStats;
        private ILevelableSkill levelableEngineering;
        private BuildingProducer producer;
        private BuildingOutcomeFactory outcomeFactory;
        private OpinionSet opinions;
        private IGlobalVarsAccessor globalVarsAccessor;
        
        /// <summary>
        /// 1-based current turn. TurnsCompleted is one less, and PreviewNextTurn may push it past
        /// MaxTurns to end the game early.
        /// </summary>
        private int turn;

        // Current production mode
        private bool isQualityActive;
        private bool isPushActive;

        public event EventHandler<RollResult> ProductionMaxRolled;
        public event EventHandler<int> TroopOpinionChanged;
        public event EventHandler TurnExecuted;
        public event EventHandler QualityLimitReached;
        public event EventHandler InsufficientProductionDetected;
        public event EventHandler LastTurnDetectedSafe;
        public event EventHandler LastTurnDetectedRisky;
        public event EventHandler LastTurnDetectedImpossible;

        /// <summary>
        /// Inizializes a new Building minigame.
        /// </summary>
        /// <param name="specificWork">section settings</param>
        /// <param name="mainSettings">global settings</param>
        public BuildingModel (EntityAccessor entityAccessor, IGlobalVarsAccessor globalVarsAccessor,
            IBuildingMainConfiguration mainSettings, IBuildingWork specificWork) {

            this.mainSettings = mainSettings;
            this.specificWork = specificWork;
            this.globalVarsAccessor = globalVarsAccessor;

            CenturyAccessor centuryAccessor = entityAccessor.GetCenturyAccessor ();
            opinions = entityAccessor.GetPlayerAccessor ().GetOpinions ();
            MilitaryUnit centurion = centuryAccessor.GetUnit ();

            int morale = centuryAccessor.GetUnit ().Morale.CurrentMorale;
            int moraleModifier = mainSettings.MoraleDecipherer.GetMoraleModifier (morale);
            string moraleDescription = mainSettings.MoraleDecipherer.GetMoraleDescription (morale);

            int fatigue = centuryAccessor.GetUnit ().Fatigue.FatigueLevel ();
            int fatigueModifier = mainSettings.FatigueDecipherer.GetFatigueModifier (fatigue);
            string fatigueDescription = mainSettings.FatigueDecipherer.GetFatigueDescription (fatigue);

            relevantStats = new BuildingStatSet (centurion.Attributes, centurion.Skills,
                centuryAccessor.GetCenturySpecificSkills (), moraleModifier, moraleDescription, fatigueModifier,
                fatigueDescription);
            levelableEngineering = centuryAccessor.GetCenturySpecificSkillsLevelable ().LevelableEngineering;

            totalProduction = new Production ();
            producer = new BuildingProducer (relevantStats, mainSettings);
            outcomeFactory = new BuildingOutcomeFactory (mainSettings);
            turn = 1;
        }

        public BuildingStatSet RelevantStats => relevantStats;
        public string WorkDescription => specificWork.Description;
        public string WorkDifficulty => specificWork.Difficulty.Description;
        public int ProductionTarget => specificWork.Difficulty.ProductionTarget;
        public Production TotalProduction => totalProduction;
        // Percentage of Generic Production of the goal.
        public float ProductionFraction => (float)TotalProduction.Generic / (float)ProductionTarget;
        public bool IsQualityActive { get => isQualityActive; set => isQualityActive = value; }
        public bool IsPushActive { get => isPushActive; set => isPushActive = value; }
        /// <summary>
        /// Ends on either the turn limit or Generic production reaching the target. With target 100
        /// and Generic 100, the game is over even if turns remain.
        /// </summary>
        public bool IsOver => TurnsCompleted >= MaxTurns || !(totalProduction.Generic < ProductionTarget);
        /// <summary>
        /// True while one turn is left to play, since Turn is the turn about to be executed.
        /// </summary>
        public bool IsLastTurn => Turn == MaxTurns;
        public int Turn => turn;
        public int TurnsCompleted => turn - 1;
        public int MaxTurns => mainSettings.Duration;
        public int FullEfficiencyPushRemaining => producer.FullEfficiencyPushRemaining;
        public float PushEfficiencyNext => producer.PushEfficiencyNext;

        /// <summary>
        /// Produces Building production (Generic and Quality) and adds it to the total.
        /// </summary>
        public void ExecuteTurn () {
            if (IsOver) return;

            // The quadrant comes from the total before this turn's production is added.
            ProductionTurn newTurn = producer.Produce (new ProductionMode (IsQualityActive, IsPushActive), GetProductionQuadrant ());
            ProductionMaxRolled?.Invoke (this, newTurn.MaxProductionRoll);

            totalProduction.Sum (newTurn);
            // Verify if quality production has been exhausted.
            if (totalProduction.Quality >= ProductionTarget) {
                // Raised on every turn executed after Quality reaches the target, not only the
                // first.
                QualityLimitReached?.Invoke (this, null);
            }

            // The turn advances before TurnExecuted, so listeners read the new turn number.
            turn++;

            // A zero alteration leaves the troop opinion untouched and raises no event.
            if (newTurn.TroopOpinionAlteration != 0) {
                ((ILevelableWrapper)opinions.Troop).ModifyXp (newTurn.TroopOpinionAlteration);
                TroopOpinionChanged?.Invoke (this, newTurn.TroopOpinionAlteration);
            }
            TurnExecuted?.Invoke (this, null);
        }

        /// <summary>
        /// Calculates in advance the rolled range of production to warn the player according to the
        /// Quality setting.
        /// </summary>
        public MinMaxInt PreviewNextTurn () {
            if (IsOver) return new MinMaxInt (0, 0);
            
            // Values of multiplicator of production calculated as: -50% ... 0%.
            int GenericMin = producer.GetRawProductionMin ();
            if (GenericMin < 0) {
                // A negative raw minimum means standard production cannot go on. Moving the turn
                // to MaxTurns + 1 makes TurnsCompleted equal MaxTurns, so IsOver holds and later
                // ExecuteTurn calls return at once. With Duration 10, the turn becomes 11.
                turn = MaxTurns + 1;
                InsufficientProductionDetected?.Invoke (this, null);
                return new MinMaxInt (0, 0);
            }
            // The Push bonus is applied to the minimum first, and GetRawProductionMax derives the
            // maximum from this pushed minimum.
            GenericMin = producer.ApplyPush (IsPushActive, GenericMin, true);
            int quadrant = GetProductionQuadrant ();
            // Production min + min push bonus + min quality bonus.
            Production minimumProduction = producer.ApplyQuality (IsQualityActive, GenericMin, quadrant);
            // Production min + max push bonus.
            int GenericMax = producer.GetRawProductionMax (GenericMin);
            Production maximumProduction = producer.ApplyQuality (IsQualityActive, GenericMax, quadrant);

            // On the last turn exactly one of three events fires: safe if even the minimum reaches
            // the target, risky if only the maximum does, impossible otherwise. With 80 produced,
            // target 100 and range 15 to 25, 95 misses and 105 reaches, so the turn is risky.
            if (IsLastTurn) {
                if (totalProduction.Generic + minimumProduction.Generic >= ProductionTarget) {
                    LastTurnDetectedSafe?.Invoke (this, EventArgs.Empty);
                }
                else if (totalProduction.Generic + maximumProduction.Generic >= ProductionTarget) {
                    LastTurnDetectedRisky?.Invoke (this, EventArgs.Empty);
                } else {
                    LastTurnDetectedImpossible?.Invoke (this, EventArgs.Empty);
                }
            }

            // Only the Generic parts are returned; the Quality parts of both bounds are dropped.
            return new MinMaxInt (minimumProduction.Generic, maximumProduction.Generic);
        }

        public int GetProductionQuadrant () {
            // With Generic 60 of target 200 the fraction is 0.3, which gives quadrant 2. A zero
            // target makes the float division give infinity or NaN, and both fall through to
            // quadrant 4.
            float production = ProductionFraction;

            if (production <= QUADRANT_ONE) {
                return 1;
            } else if (production <= QUADRANT_TWO) {
                return 2;
            } else if (production <= QUADRANT_THREE) {
                return 3;
            } else {
                return 4;
            }
        }

        /// <summary>
        /// Called at Building end, fixes the production to the actual turn and returns success or failure.
        /// </summary>
        public BuildingOutcome GetFinalResult () {
            // With Duration 10 and the target met after 7 turns, Turn is 8, so 7 turns are
            // completed and 3 are spared. An end forced by insufficient production spares none.
            int turnsSpared = MaxTurns - TurnsCompleted;
            return outcomeFactory.MakeOutcome (specificWork, totalProduction, turnsSpared, levelableEngineering);
        }

        /// <summary>
        /// Each call adds the Caesar's Opinion change again, so it belongs once per outcome, after
        /// GetFinalResult.
        /// </summary>
        public void ApplyResult(BuildingOutcome finalResult) {
            ((ILevelableWrapper)opinions.Caesar).ModifyXp (finalResult.CaesarOpinionChange);
            // Improve potential engineering only if Quality was produced, sacrificing it for higher amounts of generic.
            if (finalResult.PotentialImprovement.CanImprove) {
                levelableEngineering.IncreasePotential ();
            }

            // Success and Quality ratio are stored in the global variables so they outlive this
            // model.
            globalVarsAccessor.BuildingLastSucceeded = finalResult.IsSuccessful;
            globalVarsAccessor.BuildingLastQuality = finalResult.QualityRatio;
        }
    }
}
