/*
 * Single access point to the current century. It holds at most one Century, created by
 * CreateNewCentury, and exposes its names, size, unit, stats, trackers, people sets and
 * affiliation through thin getters and a few setters. Every member except HasCentury, Broadcaster
 * and CreateNewCentury dereferences the held century, so calling them before a century exists
 * throws NullReferenceException. The CenturyBroadcaster given at construction lasts as long as the
 * accessor. It is moved from each old century to the new one, so broadcaster subscribers keep
 * receiving people events across replacements.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Expertise;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Accessors
{
    public class CenturyAccessor
    {
        //Constructor
        internal CenturyAccessor(CenturyBroadcaster broadcaster)
        {
            this.broadcaster = broadcaster;
        }

        //Fields
        private readonly CenturyBroadcaster broadcaster;
        /// <summary>
        /// Null until CreateNewCentury runs. Later calls replace it, and nothing in this class sets
        /// it back to null.
        /// </summary>
        private Century century = null;

        //Properties
        public bool HasCentury => century != null;
        public CenturyBroadcaster Broadcaster => broadcaster;

        //Methods
        public void CreateNewCentury(CenturyInitializer centuryInitializer, MilitaryUnitInitializer unitInitializer)
        {
            // Order matters: detach from the old century (UnlistenCentury ignores the null of the
            // first call), build the new one, raise CenturyChanged, then attach. CenturyChanged
            // handlers already see the new century through this accessor. Without the detach step,
            // people events from the discarded century would keep reaching subscribers.
            broadcaster.UnlistenCentury(century);
            century = new Century(centuryInitializer, unitInitializer);

            broadcaster.OnCenturyChange();
            broadcaster.ListenCentury(century);
        }

        //Getters

        public string GetNameFull()
        {
            return century.NameFull;
        }

        public string GetNameShort()
        {
            return century.NameShort;
        }

        public CenturySize GetSize()
        {
            return century.Size;
        }

        public Formation.MilitaryUnit GetUnit()
        {
            return century.ContainedUnit;
        }

        //Stats
        public IAttributeSetLevelable GetAttributesLevelable()
        {
            return century.TrainableCentury.Attributes;
        }

        public ISkillSetLevelable GetSkillsLevelable()
        {
            return century.TrainableCentury.Skills;
        }

        public ICenturySkillSetLevelable GetCenturySpecificSkillsLevelable()
        {
            return century.CenturySkillsLevelable;
        }

        public ICenturySkillSet GetCenturySpecificSkills()
        {
            return century.CenturySkills;
        }

        //Dynamic Stats
        public Stress GetStressTracker()
        {
            return century.StressTracker;
        }

        public Stability GetMoraleStability()
        {
            return century.MoraleStability;
        }

        public ExpertiseTrackerTroop GetExpertiseTracker()
        {
            return century.ExpertiseTracker;
        }

        public Creation.Century.People.INurturingReader GetNurturingReader()
        {
            return century.NurturingReader;
        }

        /// <summary>
        /// Writes straight into the held Century, so the value belongs to that object and is not
        /// kept by this accessor when CreateNewCentury replaces it. SetPeopleRetroTrainer works the
        /// same way.
        /// </summary>
        public void SetNurturingReader(Creation.Century.People.INurturingReader nurturingReader)
        {
            century.NurturingReader = nurturingReader;
        }

        public Creation.Century.People.RetroactiveTraining.IGeneratedPersonRetroTraining GetPersonRetroTrainer()
        {
            return century.PersonRetroTrainer;
        }

        public void SetPeopleRetroTrainer(Creation.Century.People.RetroactiveTraining.IGeneratedPersonRetroTraining retroTrainer)
        {
            century.PersonRetroTrainer = retroTrainer;
        }

        //Complex Getters

        public Formation.NpcFormation GetFormation()
        {
            return century.Formation;
        }

        /// <summary>
        /// Returns the century's live person set; DecorationAssignmentModel looks recipients up in
        /// it by id.
        /// </summary>
        public Formation.CenturyPersonSet GetCenturyPeople()
        {
            return century.CenturyPeople;
        }

        public Formation.PeoplePositionRegister GetPeopleLastPositions()
        {
            return century.LastPeoplePositions;
        }

        public Creation.Century.People.PeopleGenerationResource GetPeopleGenerationResource()
        {
            return century.PeopleGenerationResource;
        }

        public Archived.ArchivedPersonSet GetFallenPeople()
        {
            return century.FallenPeople;
        }

        /// <summary>
        /// GetLegion and GetCohort are shortcuts to fields of GetAffiliation.
        /// </summary>
        public string GetLegion()
        {
            return century.Affiliation.Legion;
        }

        public string GetCohort()
        {
            return century.Affiliation.Cohort;
        }

        public CenturyAffiliation GetAffiliation()
        {
            return century.Affiliation;
        }

        /// <summary>
        /// Hands the century to the archiver through Century.Archive. The accessor still holds the
        /// same century afterwards, and HasCentury stays true.
        /// </summary>
        public void Archive(CenturyArchiver archiver)
        {
            century.Archive(archiver);
        }
    }
}
