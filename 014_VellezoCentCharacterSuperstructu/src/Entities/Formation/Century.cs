/*
 * Century assembles one century's runtime state from a CenturyInitializer and a
 * MilitaryUnitInitializer, then exposes each piece through read-only properties. The constructor
 * takes the identity, training, expertise and people objects straight from the initializer. It
 * builds its own stability, size, people-generation, position and fallen-people holders, and wraps
 * a newly built MilitaryUnit in an NpcFormation. The unit's fatigue reads from the century's
 * stress tracker, so both share one Stress object. Nurturing and retro-training start as
 * null-object implementations that can be swapped later through settable properties.
 */
using Vellezo.Cent.CharacterSuperstructure.Creation.Century;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People.RetroactiveTraining;
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.CharacterSuperstructure.Expertise;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public class Century
    {
        private readonly CenturyName centuryName;

        private readonly NpcFormation formation;

        /// <summary>
        /// Supplies the attributes and skills that InitUnit feeds into the unit's stats, so it must
        /// be assigned before InitUnit runs.
        /// </summary>
        private readonly TrainableEntity trainableCentury;
        private readonly Stress stressTracker;
        /// <summary>
        /// The same object is exposed twice, as levelable through CenturySkillsLevelable and as
        /// read-only through CenturySkills.
        /// </summary>
        private readonly ICenturySkillSetLevelable centurySkillSet;

        private readonly Stability moraleStability;

        private readonly ExpertiseTrackerTroop expertiseTracker;

        private readonly CenturyAffiliation affiliation;
        private readonly CenturyPersonSet centuryPeople;

        private readonly PeopleGenerationResource peopleGenerationResource;

        private readonly CenturySize size;

        private readonly PeoplePositionRegister lastPeoplePositions;

        private readonly ArchivedPersonSet fallenPeople;

        /// <summary>
        /// Not readonly, unlike the other fields: these two are replaced through the
        /// NurturingReader and PersonRetroTrainer setters.
        /// </summary>
        private INurturingReader nurturingReader;
        private IGeneratedPersonRetroTraining personRetroTrainer;

        public Century(CenturyInitializer centuryInitializer, MilitaryUnitInitializer unitInitializer)
        {
            this.centuryName = centuryInitializer.Identity.CenturyName;
            this.affiliation = centuryInitializer.Identity.Affiliation;
            trainableCentury = centuryInitializer.TrainableEntity;
            this.centurySkillSet = centuryInitializer.TrainableCenturySpecific;
            moraleStability = new Stability(centuryInitializer.StabilitySettings);

            expertiseTracker = centuryInitializer.ExpertiseTracker;
            size = new CenturySize(centuryInitializer.InitialCenturySize, centuryInitializer.SizeCriticalSettings);
            centuryPeople = centuryInitializer.CenturyPeople;

            peopleGenerationResource = new PeopleGenerationResource(centuryInitializer.PeopleGenerationComponentFactory);

            lastPeoplePositions = new PeoplePositionRegister();

            fallenPeople = new ArchivedPersonSet();

            // InitUnit reads trainableCentury, so this call has to stay after the assignment of
            // that field. The unit is named with the full LocalizableText, not a localized string.
            MilitaryUnit unit = InitUnit(centuryInitializer.Identity.CenturyName.NameFull, unitInitializer);

            // The stress object is made once here and handed to the unit's fatigue as its reader,
            // so StressTracker and the unit's fatigue see the same stress.
            stressTracker = centuryInitializer.StressFactory.MakeStress();
            unit.Fatigue.SetStressReader(stressTracker);

            // The unit is kept only inside the formation; ContainedUnit reads it back from there
            // rather than from a separate field.
            formation = new NpcFormation(unit, centuryInitializer.NpcProductionData);

            // Null-object defaults let the century be used before real nurturing or retro-training
            // objects are assigned.
            nurturingReader = new NurturingReaderNull();
            personRetroTrainer = new GeneratedPersonRetroTrainingNull();
        }

        /// <summary>
        /// Localized on every access, so the result follows the current language rather than a
        /// cached string.
        /// </summary>
        public string NameFull => centuryName.NameFull.GetLocalizedText();

        public string NameShort => centuryName.NameShort.GetLocalizedText();

        public MilitaryUnit ContainedUnit => formation.Unit;

        public NpcFormation Formation => formation;

        public TrainableEntity TrainableCentury => trainableCentury;

        public Stress StressTracker => stressTracker;

        public ICenturySkillSetLevelable CenturySkillsLevelable => centurySkillSet;

        public ICenturySkillSet CenturySkills => centurySkillSet;

        public Stability MoraleStability => moraleStability;

        public ExpertiseTrackerTroop ExpertiseTracker => expertiseTracker;

        public CenturyAffiliation Affiliation => affiliation;

        public CenturyPersonSet CenturyPeople => centuryPeople;

        public PeopleGenerationResource PeopleGenerationResource => peopleGenerationResource;

        public CenturySize Size => size;

        public PeoplePositionRegister LastPeoplePositions => lastPeoplePositions;

        public ArchivedPersonSet FallenPeople => fallenPeople;

        /// <summary>
        /// The setter stores whatever it is given; nothing here checks the value.
        /// </summary>
        public INurturingReader NurturingReader { get => nurturingReader; set => nurturingReader = value; }
        public IGeneratedPersonRetroTraining PersonRetroTrainer { get => personRetroTrainer; set => personRetroTrainer = value; }

        public void Archive(CenturyArchiver archiver)
        {
            archiver.ArchiveCentury(this);
        }

        /// <summary>
        /// Builds the unit's stats from the century's trainable attributes and skills plus the
        /// initializer's non-ability stat factory, so the unit and the century share those sources.
        /// </summary>
        private MilitaryUnit InitUnit(LocalizableText centuryName, MilitaryUnitInitializer unitInitializer)
        {
            ICharacterStatsData stats = new CharacterStatsData(trainableCentury.Attributes, trainableCentury.Skills, unitInitializer.NonAbilityStatFactory);

            // The second MilitaryUnitBasicData argument is passed as null here; the name and
            // portrayal come from the century and the initializer.
            return new MilitaryUnit(new MilitaryUnitBasicData(centuryName, null, unitInitializer.Portrayal), stats, unitInitializer.Equipment);
        }
    }
}
