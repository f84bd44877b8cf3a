using System;
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments.Expectations;
using Vellezo.Cent.Combat.Looting;
using Vellezo.Cent.Combat.Performance;
using Vellezo.Cent.Combat.Performance.PostCombat;
using Vellezo.Cent.Combat.Scripted;
using Vellezo.Cent.Combat.Spawning;
using Vellezo.Cent.Combat.UI;
using Vellezo.Cent.Common.Collections;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat
{
    /// <summary>
    /// Facilities battle between two or more Factions
    /// </summary>
    public class Combat : IScriptedCombat
    {
        private readonly ICombatUI combatUI;
        private readonly CharacterSuperstructure.Entities.Accessors.EntityAccessor entityAccessor;
        private readonly CombatFighterMaker fighterFactory;
        private readonly ParticipantList participants;
        /// <summary>
        /// Replacement enemies wait here for the configured delay and are released only at round
        /// changes.
        /// </summary>
        private readonly WaitingLine<IFighter> waitingEnemyReplacements;
        private TurnHandler turnHandler;
        private readonly RoundCounter roundCounter;
        private CombatPerformance performance;
        private readonly CombatKoTracker koTracker;
        private readonly List<long> standingMainCharacterIds;
        private readonly IReadOnlyCollection<ICombatScriptedIncident> scriptedIncidents;
        private readonly CommitmentExpectations expectationsRegister;
        private readonly CommitmentExpectationsConsequence expectationsConsequence;
        private readonly bool hasLoot;
        /// <summary>
        /// Guards CloseCombat so the close request and its UI subscription happen only once, even
        /// if several end conditions fire together.
        /// </summary>
        private readonly object locker = new object();
        private bool isCloseRequested;

        /// <summary>
        /// Executes after combat ends
        /// </summary>
        public event EventHandler<CombatEndEventArgs> CombatFinished;

        /// <summary>
        /// If there are more enemies that can enter the combat
        /// </summary>
        public bool HasMoreEnemies => this.fighterFactory.HasMoreEnemies();

        /// <summary>
        /// The number of Enemies who are currently KO.
        /// </summary>
        public int KoEnemies => this.koTracker.KoEnemies;

        /// <summary>
        /// The current round of Combat.
        /// </summary>
        public int CurrentRound => this.roundCounter.Round;

        /// <summary>
        /// Sets up parameters for battle
        /// </summary>
        /// <param name="initializer">Global battle set-up for general features and initial fighters</param>
        /// <param name="combatConstituents">Battle content</param>
        /// <param name="expectations">The total of Valor that must be achieved. A value of zero ignores this mechanism.</param>
        public Combat(NonSpawnedParticipantSet existingCharacters,
                      CombatSharedInitializer initializer,
                      ICombatRecipe combatConstituents,
                      int expectations)
        {
            this.combatUI = initializer.CombatUI;
            // Environment conditions are shown before any fighter is created, using only the two
            // side descriptions from the recipe.
            this.combatUI.DisplayEnvironmentConditions(combatConstituents.SidePlayer, combatConstituents.SideEnemy);
            this.entityAccessor = initializer.EntityAccessor;
            this.scriptedIncidents = combatConstituents.ScriptedIncidents;
            this.hasLoot = combatConstituents.HasLoot;
            this.fighterFactory = new CombatFighterMaker(initializer, combatConstituents);
            this.roundCounter = new RoundCounter(combatConstituents.MaxRounds);
            this.participants = new ParticipantList();
            this.koTracker = new CombatKoTracker();
            this.waitingEnemyReplacements =
                new WaitingLine<IFighter>(initializer.MainCombatSettings.ReplacementSettings.Delay);
            this.expectationsRegister = new CommitmentExpectations(expectations);
            this.combatUI.SetExpectations(this.expectationsRegister);
            // Any expectation penalty is always credited to the main character's id, whoever else
            // is in the battle.
            this.expectationsConsequence = new CommitmentExpectationsConsequence(existingCharacters.MainCharacter.Character.Id);
            this.standingMainCharacterIds = new List<long>();
            this.standingMainCharacterIds.Add(existingCharacters.MainCharacter.Character.Id);
            foreach (var otherCharacter in existingCharacters.OtherMainCharacters)
            {
                this.standingMainCharacterIds.Add(otherCharacter.Character.Id);
            }
            // Order matters: performance tracking reads the participant list filled here, and the
            // turn handler must exist before StartCombat runs its preliminary step.
            CreateInitialFighters(existingCharacters);
            CreateCombatPerformance(initializer.PerformanceSettings);
            CreateTurnHandler(initializer.TurnFighterProcessorFactory);
            StartCombat();
        }

        /// <summary>
        /// Creates a new enemy combat actor and integrates it to the battle
        /// </summary>
        public void SpawnEnemy()
        {
            IFighter newFighter = this.fighterFactory.SpawnEnemy();
            EnterFray(newFighter);
        }

        /// <summary>
        /// Creates a new ally combat actor and integrates it to the battle
        /// </summary>
        public void SpawnAlly()
        {
            IFighter newFighter = this.fighterFactory.SpawnAlly();
            EnterFray(newFighter);
        }

        /// <summary>
        /// Requests the UI to show a message
        /// </summary>
        /// <param name="message">The message to show</param>
        public void ShowMessage(string message)
        {
            this.combatUI.ShowMessage(message);
        }

        /// <summary>
        /// Checks conditions when a round is finished and initiates a new round as needed
        /// </summary>
        private void TurnHandler_RoundFinished(object sender, EventArgs e)
        {
            if (this.isCloseRequested)
            {
                return;
            }
            // On the last allowed round the battle ends as a timeout instead of counting up, which
            // is the only path that applies expectation penalties.
            if (this.roundCounter.IsLimitReached)
            {
                CloseCombat(true);
                return;
            }
            this.roundCounter.Increment();
            this.combatUI.ChangeRound(this.roundCounter.Round, new Action(ExecuteAnotherRound));
            // Queued replacements join only after the new round is announced, so a replacement
            // never enters in the middle of a round.
            foreach (IFighter enemyReplacement in this.waitingEnemyReplacements.Reap())
            {
                EnterFray(enemyReplacement);
            }
        }

        /// <summary>
        /// Checks if the battle should end because certain characters are defeated.
        /// </summary>
        private void Character_Ko(object sender, CharacterKoEventArgs e)
        {
            // Unsubscribing first means a second KO event from the same character is not handled
            // twice.
            e.Defeated.Ko -= Character_Ko;
            IFighter fighter = this.participants.GetById(e.Defeated.Id);
            this.participants.Remove(fighter);
            this.koTracker.AddKoFighter(fighter);
            if (!fighter.Side.IsPlayerSide)
            {
                // While spawns remain, a KO'd enemy is replaced through the waiting line, so
                // victory cannot be declared until the factory is exhausted.
                if (this.fighterFactory.HasMoreEnemies())
                {
                    // More enemies to be spawned
                    this.waitingEnemyReplacements.AddElement(this.fighterFactory.SpawnEnemy());
                }
                else if (this.participants.FactionFighters(fighter.Side.Faction) == 0 && this.waitingEnemyReplacements.IsEmpty)
                {
                    // Victory conditions met when all enemies are KO and there are no remaining enemies to spawn
                    this.koTracker.AllEnemiesKo = true;
                    CloseCombat(false);
                }
            }
            else
            {
                // The player character's KO ends the battle at once, even if other main characters
                // still stand.
                if (this.entityAccessor.GetPlayerAccessor().IsPlayer(fighter.Character))
                {
                    // Defeat conditions met if player character is KO
                    CloseCombat(false);
                }
                else
                {
                    // Check if all main characters are defeated when they are not player controlled
                    if (this.standingMainCharacterIds.Contains(fighter.Character.Id))
                    {
                        // Only main characters count here; with every one of them down the battle
                        // closes even though non-controlled allies may remain.
                        this.standingMainCharacterIds.Remove(fighter.Character.Id);
                        if (this.standingMainCharacterIds.Count == 0)
                        {
                            CloseCombat(false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Executed when all combat screen business is done
        /// </summary>
        private void CombatUI_Closed(object sender, EventArgs e)
        {
            // Handlers are removed before the end is applied so no KO raised during ApplyCombatEnd
            // reaches this combat.
            this.combatUI.Closed -= CombatUI_Closed;
            foreach (IFighter participant in this.participants.Participants)
            {
                participant.Character.Ko -= Character_Ko;
            }

            this.participants.ApplyCombatEnd();
            var eventArgs = new CombatEndEventArgs(this.performance, this.koTracker, this.expectationsConsequence, hasLoot, CurrentRound);
            CombatFinished?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// Adds the first combatants taking part in a battle.
        /// </summary>
        /// <param name="existingCharacters">The Characters involved in combat in a non-spawned format</param>
        private void CreateInitialFighters(NonSpawnedParticipantSet existingCharacters)
        {
            var initialFighters = new List<IFighter>();
            var playerTeamMember = this.fighterFactory.WrapExistingPlayerTeam(existingCharacters.MainCharacter);
            // Only the main character gets an expectations writer, and only when a non-zero
            // expectation was set.
            if (this.expectationsRegister.HasExpectations)
            {
                playerTeamMember.SetExpectationsWriter(new CommitmentExpectationsWriter(this.expectationsRegister));
            }
            initialFighters.Add(playerTeamMember);
            foreach (var character in existingCharacters.OtherMainCharacters)
            {
                var member = this.fighterFactory.WrapExistingPlayerTeam(character);
                initialFighters.Add(member);
            }

            foreach (var character in existingCharacters.NonControlledAllies)
            {
                var allyFighter = this.fighterFactory.WrapExistingPlayerTeam(character);
                // Non-controlled allies are wrapped as player-side fighters; they all go into the
                // list so each is registered like the rest.
                initialFighters.Add(allyFighter); // They are composite ptcs, but must be all added to enableInit calls
            }

            foreach (var character in existingCharacters.Enemies)
            {
                var member = this.fighterFactory.WrapExistingEnemy(character);
                initialFighters.Add(member);
            }

            // Spawned fighters follow the existing characters, so existing ones come first in the
            // participant order.
            initialFighters.AddRange(this.fighterFactory.InitialSpawnAllies());
            initialFighters.AddRange(this.fighterFactory.InitialSpawnEnemies());
            foreach (var fighter in initialFighters)
            {
                AddFighterToParticipants(fighter);
            }
        }

        /// <summary>
        /// Instantiates the object in charge of registering performance during combat
        /// </summary>
        /// <param name="settings">Number that determine the granularity when recording the start and end of a combat and fighters are suggested by the entry</param>
        private void CreateCombatPerformance(IPerformanceConfiguration settings)
        {
            this.performance = new CombatPerformance(settings);
            foreach (IFighter participant in this.participants.Participants)
            {
                this.performance.AddFighter(participant);
            }
        }

        /// <summary>
        /// Instantiates the object in charge of assigning fighter turns
        /// </summary>
        /// <param name="factory">Object in charge of creating the object that processes core calculations of each turn</param>
        private void CreateTurnHandler(TurnFighterProcessorFactory factory)
        {
            TurnFighterProcessor turnProcessor = factory.MakeTurnFigherProcessor();
            this.turnHandler = new TurnHandler(this.participants, turnProcessor);
            this.turnHandler.RoundFinished += TurnHandler_RoundFinished;
        }

        /// <summary>
        /// Launches combat depiction
        /// </summary>
        private void StartCombat()
        {
            this.combatUI.RegisterPerformanceTracker(this.performance);
            this.combatUI.StartCombat(
                this.participants.Participants.Where(f => f.Side.IsPlayerSide),
                this.participants.Participants.Where(f => !f.Side.IsPlayerSide),
                this.roundCounter.Limit);

            this.turnHandler.ExecutePreliminary();
        }

        /// <summary>
        /// Integrates the new Fighter to a battle, so it can be considered in Round execution
        /// </summary>
        private void AddFighterToParticipants(IFighter newFighter)
        {
            // Subscribing before adding ensures every participant can trigger the KO checks.
            newFighter.Character.Ko += Character_Ko;
            this.participants.Add(newFighter);
        }

        /// <summary>
        /// Makes a new Fighter show in the Combat UI and executes any Fighter state changes that trigger with the regular round processing.
        /// </summary>
        private void EnterFray(IFighter enteringFighter)
        {
            AddFighterToParticipants(enteringFighter);
            // Entering fighters must also be added to performance and UI by hand, since those were
            // filled only once at start-up.
            this.performance.AddFighter(enteringFighter);
            this.combatUI.AddFighter(enteringFighter);
        }

        /// <summary>
        /// Executes another round of battle and any additional processing.
        /// </summary>
        private void ExecuteAnotherRound()
        {
            // Scripted incidents run before each round's turns, and may spawn fighters or show
            // messages through this combat.
            foreach (ICombatScriptedIncident incident in this.scriptedIncidents)
            {
                incident.Attempt(this);
            }
            this.turnHandler.ExecuteRound();
        }

        /// <summary>
        /// Applies a Valor penalty only when expectations are not met; called only on a timeout
        /// close.
        /// </summary>
        private void ApplyExpectationsCombatEnd()
        {
            if (!this.expectationsRegister.ExpectationsMet)
            {
                // Valor changes are applied
                int magnitude = this.expectationsRegister.Satisfaction -
                    this.expectationsRegister.Expectations;
                long fighterId = this.expectationsConsequence.FighterId;
                if (this.entityAccessor.GetPlayerAccessor().IsPlayer(fighterId))
                {
                    this.entityAccessor.GetPlayerAccessor().GetTraits().Valor.ModifyXp(magnitude);
                }
                else if (this.entityAccessor.GetCenturyAccessor().GetCenturyPeople()
                    .TryGetById(fighterId, out CharacterSuperstructure.Entities.Legionary legionary))
                {
                    legionary.Valor.ModifyXp(magnitude);
                }
                else
                {
                    // An unknown id logs a warning but the change is still recorded and shown
                    // below.
                    Debug.LogWarning($"Could not find legionary with id '{fighterId}' to apply Commitment Expectations.");
                }
                this.expectationsConsequence.ValorChange = magnitude;

                // UI depiction begins
                this.combatUI.ShowExpectationsFailure(magnitude);
            }
        }

        /// <summary>
        /// Closes the combat screen
        /// </summary>
        private void CloseCombat(bool isTimedOut = false)
        {
            lock (this.locker)
            {
                // The round counter is marked finished on every call, even when a close was
                // already requested.
                this.roundCounter.SetCombatFinished();
                if (isTimedOut)
                {
                    ApplyExpectationsCombatEnd();
                }
                // Later calls skip this part, so the UI is closed and Closed subscribed exactly
                // once.
                if (!this.isCloseRequested)
                {
                    this.isCloseRequested = true;
                    this.turnHandler.SetCombatFinished();
                    this.combatUI.Closed += CombatUI_Closed;
                    this.combatUI.Close();
                }
            }
        }
    }
}
