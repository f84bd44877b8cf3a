/*
 * Parameter object that bundles everything Century's constructor needs. It stores each argument as
 * given and exposes it unchanged through read-only properties; nothing is validated, copied or
 * computed here. Century takes some of these objects directly: the trainable entity, skill set,
 * expertise tracker and person set. It uses others only as inputs to build its own objects, such
 * as stability, size, generation resource, stress and formation.
 */
using Vellezo.Cent.CharacterSuperstructure.Creation.Century;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.Expertise;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Skills;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public class CenturyInitializer
    {
        /// <summary>
        /// Supplies both the century's name and its affiliation; Century reads both from here.
        /// </summary>
        private readonly CenturyIdentity identity;
        /// <summary>
        /// Its attributes and skills also become the military unit's stats, so changes to it show
        /// in both places.
        /// </summary>
        private readonly TrainableEntity trainableEntity;
        private readonly ICenturySkillSetLevelable trainableCenturySpecific;
        private readonly IStabilityConfiguration stabilitySettings;
        /// <summary>
        /// Century calls MakeStress on it once and shares the result with the unit's fatigue.
        /// </summary>
        private readonly IStressFactory stressFactory;

        private readonly ExpertiseTrackerTroop expertiseTracker;

        /// <summary>
        /// Passed into PeopleGenerationResource, which Century creates itself.
        /// </summary>
        private readonly PeopleGenerationComponentFactory peopleGenerationComponentFactory;

        /// <summary>
        /// Combined with sizeCriticalSettings into a new CenturySize, so this plain value is only
        /// the starting point.
        /// </summary>
        private readonly CenturySizePlain initialCenturySize;
        private readonly CenturyPersonSet centuryPeople;
        private readonly ICenturySizeCriticalConfiguration sizeCriticalSettings;
        /// <summary>
        /// Used only to build the NpcFormation around the century's unit.
        /// </summary>
        private readonly INpcProductionInFormationData npcProductionData;

        /// <summary>
        /// Arguments are stored by reference. Objects Century takes directly end up shared between
        /// this initializer and the century built from it.
        /// </summary>
        public CenturyInitializer(CenturyIdentity identity, TrainableEntity trainableEntity,
            ICenturySkillSetLevelable trainableCenturySpecific, IStabilityConfiguration stabilitySettings,
            IStressFactory stressFactory, ExpertiseTrackerTroop expertiseTracker,

            PeopleGenerationComponentFactory peopleGenerationComponentFactory,

            CenturySizePlain initialCenturySize, ICenturySizeCriticalConfiguration sizeCriticalSettings, CenturyPersonSet centuryPeople,
        
            INpcProductionInFormationData npcProductionData)
        {
            this.identity = identity;

            this.trainableEntity = trainableEntity;
            this.trainableCenturySpecific = trainableCenturySpecific;
            this.stabilitySettings = stabilitySettings;
            this.stressFactory = stressFactory;

            this.expertiseTracker = expertiseTracker;

            this.initialCenturySize = initialCenturySize;
            this.sizeCriticalSettings = sizeCriticalSettings;
            this.peopleGenerationComponentFactory = peopleGenerationComponentFactory;
            this.centuryPeople = centuryPeople;
            this.npcProductionData = npcProductionData;
        }

        public CenturyIdentity Identity => identity;

        public TrainableEntity TrainableEntity => trainableEntity;

        public ICenturySkillSetLevelable TrainableCenturySpecific => trainableCenturySpecific;

        public IStabilityConfiguration StabilitySettings => stabilitySettings;

        public IStressFactory StressFactory => stressFactory;

        public ExpertiseTrackerTroop ExpertiseTracker => expertiseTracker;

        public PeopleGenerationComponentFactory PeopleGenerationComponentFactory => peopleGenerationComponentFactory;

        public CenturySizePlain InitialCenturySize => initialCenturySize;

        public ICenturySizeCriticalConfiguration SizeCriticalSettings => sizeCriticalSettings;

        public CenturyPersonSet CenturyPeople => centuryPeople;

        public INpcProductionInFormationData NpcProductionData => npcProductionData;
    }
}
