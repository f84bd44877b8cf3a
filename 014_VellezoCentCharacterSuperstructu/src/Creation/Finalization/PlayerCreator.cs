using Vellezo.Cent.CharacterSuperstructure.Creation.Backstory;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Expertise;
using Vellezo.Cent.CharacterSuperstructure.Finance;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.GlobalVars;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Finalization
{
    /// <summary>
    /// The "manual-connection" access layer to create a new instance of a player character and pass it directly to entities.
    /// </summary>
    public class PlayerCreator : ScriptableObject
    {
        /// <summary>
        /// Object of data related to the initialization of a new player's trainables
        /// </summary>
        [SerializeField]
        private TrainableFinalizerFactory trainableFinalizerFactory;

        /// <summary>
        /// Object of data related to the initialization of a new player's traits
        /// </summary>
        [SerializeField]
        private TraitsFinalizerFactory traitsFinalizerFactory;

        /// <summary>
        /// Object of data related to the initialization of a new player's opinions
        /// </summary>
        [SerializeField]
        private OpinionsFinalizerFactory opinionsFinalizerFactory;

        /// <summary>
        /// Object of data related the initialization of a new player
        /// </summary>
        [Space(10)]
        [SerializeField]
        private PlayerInitData playerInitData;

        /// <summary>
        /// A notification system, firing off events when significant things happen to the character.
        /// </summary>
        [Space(10)]
        [SerializeField]
        private Deeds.DeedsBroadcaster deedsBroadcaster;

        /// <summary>
        /// Data access layer between Unity and non-Unity code
        /// </summary>
        [Space(10)]
        [SerializeField]
        private EntityAccessor entityAccessLayer;

        /// <summary>
        /// Access to global gameplay settings, such as Maximum Level for all characters.
        /// </summary>
        [SerializeField]
        private GlobalVarsWrapper globalVarsWrapper;

        /// <summary>
        /// Creates and registers a player character based on the input data.
        /// This includes the point-buy data, minimum stats, current rank, etc.
        /// </summary>
        /// <param name="initialRank">The questor's starting military rank</param>
        public void CreatePlayer(IPlayerCreationSelection playerCreationData, ICenturionRank initialRank = null)
        {
            //Trainable Entity Raw
            //  (Abilities)
            var trainableFinalizer = trainableFinalizerFactory.MakeTrainableFinalizer();
            var player = trainableFinalizer.FinalizeTrainable(
                playerCreationData.TotalAttributes,
                playerCreationData.TotalSkills,
                playerCreationData.TotalPotentialSkills);

            //Non-Ability Traits
            //  (Other numeric data, ex mood)
            IStressFactory stressFactory = new StressFactory();

            //  (Traits Set of finalized data)
            var traitsFinalizer = traitsFinalizerFactory.MakeFinalizer();
            var traits = traitsFinalizer.FinalizeTraits();

            //  (Opinions Set of finalized data)
            var opinionsFinalizer = opinionsFinalizerFactory.MakeFinalizer();
            var opinions = opinionsFinalizer.FinalizeOpinions();

            //  (Expertise)
            var expertiseTracker = new ExpertiseTrackerPlayer();

            //  (Backstory)
            var backstory = new PlayerBackstory(playerCreationData.Backstory.PlayerBackstory, playerCreationData.Backstory.Career);
            
            //Set defaults for if no input is specified
            if (initialRank == null)
            {
                initialRank = playerInitData.DefaultInitialRank;
            }

            IMoneyConfiguration initialMoney = new MoneyConfigurationPlain(playerInitData.MoneySettings.InitialMoney + playerCreationData.AdditionalMoney, playerInitData.MoneySettings.AdditionalCosts);

            //Initialize the central Entity
            //Trainable
            //  (Non-Ability Stats)
            var playerInit = new PlayerInitializer(
                playerCreationData.PlayerName,
                player,
                playerInitData.MoraleStabilitySettings,   //Morale
                stressFactory,                  //Stress
                traits,                         //Traits
                opinions,                       //Opinions
                expertiseTracker,               //Expertise
                backstory,                      //Backstory
                initialRank,                    //Military Rank
                playerInitData.EqRestriction,   //Inventory - Allowed
                initialMoney,                   //Finance
                deedsBroadcaster,               //Notifications
                globalVarsWrapper               //Global Vars (needed for determining whether the player lucky points maximum is lowered)
            );

            //Create the initialization data objects
            ICharacterInitializerFactory charInitFactory = new CharacterInitializerFactory(playerInitData.CharacterInitData);
            var charInit = charInitFactory.MakeInitializer();

            //Register a new player
            var access = entityAccessLayer.GetPlayerAccessor();
            access.CreateNewPlayer(playerInit, charInit);
        }
#if UNITY_EDITOR
        private void OnValidate()
        {
        }
#endif
    }
}
