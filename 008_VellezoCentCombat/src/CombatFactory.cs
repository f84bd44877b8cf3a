using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Combat.Actions.Selectors;
using Vellezo.Cent.Combat.Actions.Types;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Looting;
using Vellezo.Cent.Combat.Performance.PostCombat;
using Vellezo.Cent.Combat.Spawning;
using Vellezo.Cent.Combat.UI;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.GlobalVars;
using UnityEngine;

namespace Vellezo.Cent.Combat
{
    /// <summary>
    /// Makes battles (Combat instances), as well as their results handlers and post-combat Narrations.
    /// </summary>
    public class CombatFactory : ScriptableObject, ICombatFactory
    {
        [SerializeField]
        [Tooltip("Settings shared by all individual combats")]
        private CombatCommonSetup commonSettings;

        [SerializeField]
        private CombatUI combatUIPrefab;

        [SerializeField]
        [Tooltip("Actions available to player-controlled fighters")]
        private ActionTypeCollection playerFighterActions;

        [SerializeField]
        private ContextInfoContainer contextInfoContainer;

        [Header("Post Combat")]
        [SerializeField]
        [Tooltip("Instantiates the view showing the combat Performance results")]
        private PostCombatViewFactory postCombatViewFactory;

        [SerializeField]
        [Tooltip("The settings determining the results of the combat Performance")]
        private PerformanceResultConfiguration performanceResultSettings;

        [SerializeField]
        private GlobalVarsWrapper globalVarWrapper;

        [SerializeField]
        private EntityAccessor entityAccessor;

        [SerializeField]
        private LootFactory lootFactory;

        [SerializeField]
        private GameLostBroadcaster gameOverBroadcaster;

        /// <summary>
        /// Creates a new battle with a certain set of characters as enemies and as player-controlled
        /// </summary>
        /// <param name="existingCharacters">Characters that exist before the combat has been created</param>
        /// <param name="combatConstituents">Conditions specific to the current battle</param>
        public Combat MakeCombat(CombatExistingCharacterSet existingCharacters, ICombatRecipe combatConstituents)
        {
            // An expectation of zero turns the commitment expectation mechanism off.
            return MakeCombat(existingCharacters, combatConstituents, 0);
        }

        /// <summary>
        /// Creates a new battle with a certain set of characters as enemies and as player-controlled and expectations
        /// </summary>
        /// <param name="existingCharacters">Characters that exist before the combat has been created</param>
        /// <param name="combatConstituents">Conditions specific to the current battle</param>
        public Combat MakeCombat(CombatExistingCharacterSet existingCharacters,
                                 ICombatRecipe combatConstituents,
                                 int expectations)
        {
            // Context info is set before the UI is created, so it is in place when the combat
            // starts.
            this.contextInfoContainer.SetContextInfo(new ContextInfoFactory(combatConstituents.CombatType));
            CombatUI ui = Instantiate(this.combatUIPrefab);
            // PostInstantiationInit must run before its coordinators are read for the turn
            // processor factory.
            ui.PostInstantiationInit();
            var turnFtrProcFactory = new TurnFighterProcessorFactory(ui.PreRoundDepictionCoordinator,
                                                                     ui.DepictionTextCoordinator);
            var initializer = new CombatSharedInitializer(this.commonSettings, ui, turnFtrProcFactory, this.entityAccessor);
            // The participant set is built after the UI because player-controlled fighters choose
            // their actions through it.
            NonSpawnedParticipantSet participants = MakeNonSpawnedParticipants(existingCharacters, ui);
            // The Combat constructor starts the battle at once, so the combat is running when this
            // returns.
            return new Combat(participants, initializer, combatConstituents, expectations);
        }

        /// <summary>
        /// Creates an object that executes all post-combat business. This must be done before giving any dialog on the outcome.
        /// </summary>
        /// <param name="combat">Battle that has finished</param>
        public PostCombatProcess MakePostCombatProcess(Combat combat)
        {
            var unlimitedCalculator = new PerformanceResultCalculator(this.performanceResultSettings);
            var process = new PostCombatProcess(this.postCombatViewFactory,
                                                unlimitedCalculator,
                                                combat,
                                                this.globalVarWrapper,
                                                this.entityAccessor,
                                                this.lootFactory);
            // The launcher is built only for its construction side effects on the process; no
            // reference to it is kept here.
            var _ = new PostCombatGameOverLauncher(process, gameOverBroadcaster);

            return process;
        }

        /// <summary>
        /// Creates an object that handles showing an end-of-combat Narration by launching one in addition to what the Combat can emit.
        /// </summary>
        /// <param name="postCombatProcess">The process that handles post-combat business</param>
        /// <param name="endCombatNarration">The Narration to use as battle end</param>
        public PostCombatNarrationLauncher MakePostCombatNarrationLauncher(PostCombatProcess postCombatProcess,
                                                                           NarrationAbstract endCombatNarration)
        {
            var launcher = new PostCombatNarrationLauncher(postCombatProcess, endCombatNarration);

            return launcher;
        }

        /// <summary>
        /// Generates a set of participants that can be later spawned into Combat Fighters.
        /// </summary>
        /// <param name="existingCharacters">Characters that exist beforehand and will take part in combat</param>
        /// <param name="combatUI">The combat UI the player-controlled Fighters select their actions through</param>
        private NonSpawnedParticipantSet MakeNonSpawnedParticipants(CombatExistingCharacterSet existingCharacters,
                                                                    ICombatUI combatUI)
        {
            FighterActionsData playerActions = MakeActionsForPlayerControlled(combatUI);
            var participantSet = new NonSpawnedParticipantSet(existingCharacters.MainCharacter, playerActions);
            foreach (var mainCharacter in existingCharacters.OtherMainCharacters)
            {
                // Each player-controlled character gets its own action data and selector factory,
                // all bound to the same UI.
                FighterActionsData otherActions = MakeActionsForPlayerControlled(combatUI);
                participantSet.AddOtherMainCharacter(mainCharacter, otherActions);
            }
            // Non-controlled allies and enemies are passed along without action data from this
            // factory.
            participantSet.AddNonControlledAllies(existingCharacters.NonControlledAllies);
            participantSet.AddEnemies(existingCharacters.Enemies);

            return participantSet;
        }

        /// <summary>
        /// Contains the services a Fighter should be initialized with
        /// </summary>
        private FighterActionsData MakeActionsForPlayerControlled(ICombatUI combatUI)
        {
            return new FighterActionsData(
                new ActionSelectorFactoryUI(combatUI, this.playerFighterActions));
        }

        /// <summary>
        /// Left empty, so inspector edits to these references are not checked.
        /// </summary>
        private void OnValidate()
        {
        }
    }
}
