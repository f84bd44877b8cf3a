using Vellezo.Cent.CharacterSuperstructure.Creation.Century;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.CharacterSuperstructure.Expertise;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Skills;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Finalization
{
    /// <summary>
    /// The "manual-connection" access layer to create a new century and pass it directly to entities.
    /// </summary>
    public class CenturyCreator : ScriptableObject
    {
        /// <summary>
        /// Object of data related to the initialization of a new centurion's trainables
        /// </summary>
        [SerializeField]
        private TrainableFinalizerFactory trainableFinalizerFactory;

        /// <summary>
        /// Generator for the creation of secondary legionaries
        /// </summary>
        [Space]
        [SerializeField]
        private LegionaryCreator legionaryCreator;

        /// <summary>
        /// Generator for the creation of important centurion staff
        /// </summary>
        [SerializeField]
        private PrincipalisCreator principalisCreator;

        /// <summary>
        /// System to assign people given roles
        /// </summary>
        [SerializeField]
        private PrincipalisAssigner principalisAssigner;

        /// <summary>
        /// Object of data related the initialization of a new century
        /// </summary>
        [Space]
        [SerializeField]
        private CenturyInitData centuryInitData;

        /// <summary>
        /// Data access layer between Unity and non-Unity code
        /// </summary>
        [Space]
        [SerializeField]
        private EntityAccessor entityAccessLayer;

        /// <summary>
        /// Creates and registers a century based on the input data.
        /// Also creates the optio.
        /// </summary>
        /// <param name="creationData">Data containing all of the choices made by the user.</param>
        public void CreateCenturyWithOptio(CenturyCreationSelection creationData)
        {
            var rawData = new CenturyRawData(creationData);

            CreateCentury(rawData);

            //Create the optio
            var optio = legionaryCreator.CreateLegionary(creationData.OptioCandidateSelected);

            //Assign a position
            principalisAssigner.AssignNewPrincipalis(optio, centuryInitData.PrincipalesRanks.Optio);
        }

        /// <summary>
        /// Creates and registers a century entity using the passed data
        /// </summary>
        public void CreateCentury(CenturyRawData centuryCreationData)
        {
            //Trainable Entity Raw
            //  (Abilities)
            var trainableFinalizer = trainableFinalizerFactory.MakeTrainableFinalizer();
            var century = trainableFinalizer.FinalizeTrainable(
                centuryCreationData.AverageAttributes,
                centuryCreationData.AverageSkillsInitial,
                centuryCreationData.AverageSkillsPotential);

            var centurySkills = trainableFinalizer.FinalizeCenturyTrainable(
                centuryCreationData.CenturySkillsInitial,
                centuryCreationData.CenturySkillsPotential);

            //Other numeric data, ex mood
            IStressFactory stressFactory = new StressFactory();

            var expertiseTracker = new ExpertiseTrackerTroop();

            //(Century Stats)
            var sizePlain = new CenturySizePlain(centuryCreationData.UnitSize);

            //Initialize the central Entity
            //Trainable
            //  (Non-Ability Stats)
            var peopleGenerator = new PeopleGenerationComponentFactory(centuryInitData.PeopleGenerationSettings);

            //(People Stats)
            var persons = new CenturyPersonSet(principalisCreator);

            //Strategic/Tactical Features
            var centuryInit = new CenturyInitializer(centuryCreationData.Identity,
                century,
                centurySkills,
                centuryInitData.MoraleStabilitySettings,
                stressFactory,                  //Morale
                expertiseTracker,               //Expertise
                peopleGenerator,                //People
                sizePlain,                      //Size
                centuryInitData.SizeCriticalSettings,   //Size Critical
                persons,                        //Sub-persons (Principalis)
                centuryInitData.NpcProductionData);     //Formation specifics

            //Create the initialization data objects
            IMilitaryUnitInitializerFactory unitInitFactory = new MilitaryUnitInitializerFactory(centuryInitData.UnitInitData);
            var unitInitData = unitInitFactory.MakeInitializer();

            //Register the new century
            var access = GetAccessor();
            access.CreateNewCentury(centuryInit, unitInitData);
        }

        private CenturyAccessor GetAccessor()
        {
            return entityAccessLayer.GetCenturyAccessor();
        }

#if UNITY_EDITOR
        private void OnValidate()
        {
        }
#endif
    }
}
