using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Finalization
{
    /// <summary>
    /// The "manual-connection" access layer to create a new instance of a legionary with a specified rank
    /// </summary>
    public class LegionaryCreator : ScriptableObject
    {
        /// <summary>
        /// Object of data related to the initialization of a new legionary's trainables
        /// </summary>
        [SerializeField]
        private TrainableFinalizerFactory trainableFinalizerFactory;

        /// <summary>
        /// Object of data related to the initialization of a new legionary's traits
        /// </summary>
        [SerializeField]
        private TraitsFinalizerFactory traitsFinalizerFactory;

        /// <summary>
        /// Object of data related the initialization of a new legionary
        /// </summary>
        [Space(10)]
        [SerializeField]
        private CharacterInitData characterInitData;

        /// <summary>
        /// Stability settings for a new legionary's Morale
        /// </summary>
        [SerializeField]
        private StabilityConfiguration moraleStabilitySettings;
        
        /// <summary>
        /// How a new legionary's equipment inventory is allowed to change equipment
        /// </summary>
        [SerializeField]
        private EqRestriction legionaryTypicalEqRestriction;

        /// <summary>
        /// A notification system, firing off events when significant things happen to the character.
        /// </summary>
        [SerializeField]
        private Deeds.DeedsBroadcaster deedsBroadcaster;

        //Methods ------------------------------------------------------------

        /// <summary>
        /// Creates a legionary based on the input
        /// </summary>
        /// <param name="legionaryCreationData">Data containing mid- and long-term legionary statistics</param>
        /// <returns>A novel legionary with attributes, wealth, etc</returns>
        public Entities.Legionary CreateLegionary(LegionaryRawData legionaryCreationData)
        {
            //Trainable Entity Raw
            //  (Abilities)
            var trainableFinalizer = trainableFinalizerFactory.MakeTrainableFinalizer();
            var juniorSoldier = trainableFinalizer.FinalizeTrainable(legionaryCreationData.Attributes, legionaryCreationData.SkillsCurrent, legionaryCreationData.SkillsPotential);

            //Other creation data
            //Traits Set of finalized data
            var traitsFinalizer = traitsFinalizerFactory.MakeFinalizer();
            var traits = traitsFinalizer.FinalizeValor();

            //Other numeric data, ex mood
            IStressFactory stressFactory = new StressFactory();

            //Initialize the central Entity
            //Trainable
            //  (Non-Ability Stats)
            var legionInit = new Entities.LegionaryInitializer(
                legionaryCreationData.LegionaryName,
                juniorSoldier,
                moraleStabilitySettings,          //Morale
                traits,                           //Traits
                stressFactory,                    //Stress
                legionaryTypicalEqRestriction,    //Inventory - Allowed
                deedsBroadcaster                  //Notifications
                );

            //Create the initialization data objects
            ICharacterInitializerFactory charInitFactory = new CharacterInitializerFactory(characterInitData);
            var charInit = charInitFactory.MakeInitializer();
            //Population data
            charInit.BelongsToPlayerUnit = true;

            //Construct the Entity
            var res = new Entities.Legionary(legionInit, charInit);

            foreach(var rankId in legionaryCreationData.PreviousRankIds)
            {
                res.PreviousPrincipalisRanks.AddPreviousRank(rankId);
            }

            return res;
        }

#if UNITY_EDITOR
        private void OnValidate()
        {
        }
#endif
    }
}
