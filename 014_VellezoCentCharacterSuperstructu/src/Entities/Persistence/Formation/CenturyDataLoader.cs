/*
 * Restores a century from a SavedCentury. Century stats, expertise, inventory, people and size go
 * into a CenturyInitializer, which is handed to the CenturyAccessor together with a unit
 * initializer so the accessor can create the century. Position lines and fallen legionaries are
 * then written into the registers the accessor returns. Each principalis and notable individual is
 * built by MakeLegionary, which refills rank history, wounded enemies and decorations once the
 * Legionary exists. Settings that stay the same between saves come from ICenturyInitData in the
 * constructor, and the SavedCentury supplies the per-game state.
 */
using System.Collections.Generic;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.Creation.Finalization;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Deeds.Persistence;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.CharacterSuperstructure.Expertise;
using Vellezo.Cent.CharacterSuperstructure.Expertise.Persistence;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Items.Weapons.Natural;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Persistence.Formation
{
	public class CenturyDataLoader
	{
		private CenturyAccessor accessor;
		private LevelableAbilitiesLoader trainableAbilitiesLoader;
		private InventoryLoader inventoryLoader;
		private TraitSetLoader traitsLoader;

		/// <summary>
		/// Built in the constructor from the same rank table and decoration database rather than
		/// injected, and used only for the fallen list.
		/// </summary>
		private ArchivedLegionaryLoader fallenLoader;

		// century init settings
		private CenturyName centuryName;
		private IStabilityConfiguration stabilitySettings;
		private ICenturySizeCriticalConfiguration sizeCriticalSettings;

		// legionary settings
		private IPeopleGenerationConfiguration peopleGenerationSettings;

		// npc production settings
		private INpcProductionInFormationData npcProductionData;

		// principalis rank table
		private PrincipalesRankTable principalesRanks;

		// military unit init settings
		private IMilitaryUnitInitData unitInitData;

		/// <summary>
		/// Read from unitInitData.InitDataInvariant and shared by the unit initializer and every
		/// legionary's character initializer.
		/// </summary>
		private CharacterInitDataInvariant invariantInitData;

		private IEqRestriction legionaryEqRestriction;
		private PrincipalisCreator principalisCreator;

		private IDeedsBroadcaster deedsBroadcaster;
		private DecorationDatabase decorationDB;

		public CenturyDataLoader(CenturyAccessor accessor, LevelableAbilitiesLoader trainableAbilitiesLoader,
			InventoryLoader inventoryLoader, TraitSetLoader traitsLoader, ICenturyInitData centuryInitData,
			PrincipalisCreator principalisCreator, PrincipalesRankTable principalesRankTable, 
			IEqRestriction legionaryEqRestriction, DecorationDatabase decorationDB, IDeedsBroadcaster deedsBroadcaster)
		{
			this.accessor = accessor;
			this.trainableAbilitiesLoader = trainableAbilitiesLoader;
			this.inventoryLoader = inventoryLoader;
			this.traitsLoader = traitsLoader;
			this.fallenLoader = new ArchivedLegionaryLoader(principalesRankTable, decorationDB);

			centuryName = centuryInitData.CenturyName;
			stabilitySettings = centuryInitData.MoraleStabilitySettings;
			sizeCriticalSettings = centuryInitData.SizeCriticalSettings;
			peopleGenerationSettings = centuryInitData.PeopleGenerationSettings;
			npcProductionData = centuryInitData.NpcProductionData;
			principalesRanks = centuryInitData.PrincipalesRanks;
			unitInitData = centuryInitData.UnitInitData;
			invariantInitData = centuryInitData.UnitInitData.InitDataInvariant;

			this.legionaryEqRestriction = legionaryEqRestriction;
			this.principalisCreator = principalisCreator;
			this.decorationDB = decorationDB;
			this.deedsBroadcaster = deedsBroadcaster;
		}

		/// <summary>
		/// The century is created through the accessor first; position lines and fallen legionaries
		/// are then written into the registers the accessor returns after that call.
		/// </summary>
		public void LoadData(SavedCentury dataToLoad)
		{
			var statsRecord = dataToLoad.Stats;

			var affiliationRecord = dataToLoad.Affiliation;
			var legion = new LocalizableText(affiliationRecord.LocKeyLegion);
			var cohort = new LocalizableText(affiliationRecord.LocKeyCohort);
			var affiliation = new CenturyAffiliation(legion, cohort);
			// The name comes from init settings, not from the save, so a loaded identity pairs the
			// configured name with the saved legion and cohort keys.
			var id = new CenturyIdentity(centuryName, affiliation);

			var century = trainableAbilitiesLoader.MakeTrainableEntity(statsRecord.Attributes, statsRecord.Skills);
			var centurySkills = trainableAbilitiesLoader.MakeCenturySkills(statsRecord.CenturySkills);

			var stressFactory = new StressFactoryRecord(statsRecord.Stress);

			var tracker = new ExpertiseTrackerTroop();
			// The tracker starts empty and is filled in place from the saved tracker record.
			ExpertiseDataLoader.LoadTrackerTroop(tracker, dataToLoad.ExpertiseTracker);

			// The century gets a null natural-weapon parameter set, while legionaries take theirs
			// from npcProductionData.
			var naturalWeaponParameters = new NaturalWeaponParameterSetNull();
			var inventoryBuilder = inventoryLoader.MakeInventoryBuilder(dataToLoad.Inventory, 
				naturalWeaponParameters);

			// People are built before the initializer because CenturyInitializer takes the
			// finished person set.
			var people = MakeCenturyPeople(dataToLoad.CenturyPeople);
			var peopleGeneration = MakePeopleGenerationComponentFactory(dataToLoad.CenturyPeopleGeneration);

			var sizePlain = new CenturySizePlain(dataToLoad.CenturySize.RemainingMen);
			sizePlain.KoCount = dataToLoad.CenturySize.KoCount;
			sizePlain.ToBeGrievedKo = dataToLoad.CenturySize.ToBeGrievedKo;
			sizePlain.Reinforcements = dataToLoad.CenturySize.Reinforcements;
			sizePlain.TimesReinforced = dataToLoad.CenturySize.TimesReinforced;

			var centuryInitializer = new CenturyInitializer(id,
				century, centurySkills, stabilitySettings, stressFactory, tracker, peopleGeneration, 
				sizePlain, sizeCriticalSettings, people, npcProductionData);

			// Morale and fatigue come from the saved stats, and the invariant data and portrayal
			// come from init settings.
			IMilitaryUnitInitializerFactory unitInitializerFactory =
				new MilitaryUnitInitializerFactoryLoad(invariantInitData, statsRecord.Morale, statsRecord.Fatigue,
					unitInitData.Portrayal, inventoryBuilder);
			var unitInitializer = unitInitializerFactory.MakeInitializer();

			accessor.CreateNewCentury(centuryInitializer, unitInitializer);

			// Reapplies the saved Lines and LineAssignment to the accessor's last-positions
			// register.
			accessor.GetPeopleLastPositions().SetLinesDistribution(dataToLoad.PeoplePositionRegister.Lines, 
				dataToLoad.PeoplePositionRegister.LineAssignment);

			// Fallen legionaries are added in saved order; an empty list adds nothing.
			foreach (var fallenRecord in dataToLoad.FallenLegionaries)
			{
				var fallen = fallenLoader.LoadArchived(fallenRecord);
				accessor.GetFallenPeople().AddFallen(fallen);
			}
		}

		/// <summary>
		/// Starts from the configured generation settings and then sets thirteen quantity
		/// factories, Strength through Discipline, each wrapping the matching saved record.
		/// </summary>
		private PeopleGenerationComponentFactory MakePeopleGenerationComponentFactory(
			PeopleGenerationResourceRecord peopleGenerationRecord)
		{
			var factory = new PeopleGenerationComponentFactory(peopleGenerationSettings);
			factory.SetQuantityFactoryStrength(new AbilityTierQuantityFactoryRecord(peopleGenerationRecord.Strength));
			factory.SetQuantityFactoryConstitution(new AbilityTierQuantityFactoryRecord(peopleGenerationRecord.Constitution));
			factory.SetQuantityFactoryEndurance(new AbilityTierQuantityFactoryRecord(peopleGenerationRecord.Endurance));
			factory.SetQuantityFactoryQuickness(new AbilityTierQuantityFactoryRecord(peopleGenerationRecord.Quickness));
			factory.SetQuantityFactoryCoordination(new AbilityTierQuantityFactoryRecord(peopleGenerationRecord.Coordination));
			factory.SetQuantityFactoryCharisma(new AbilityTierQuantityFactoryRecord(peopleGenerationRecord.Charisma));
			factory.SetQuantityFactoryAwareness(new AbilityTierQuantityFactoryRecord(peopleGenerationRecord.Awareness));
			factory.SetQuantityFactoryIntellect(new AbilityTierQuantityFactoryRecord(peopleGenerationRecord.Intellect));
			factory.SetQuantityFactoryBravery(new AbilityTierQuantityFactoryRecord(peopleGenerationRecord.Bravery));
			factory.SetQuantityFactorySword(new AbilityTierQuantityFactoryRecord(peopleGenerationRecord.Sword));
			factory.SetQuantityFactoryShield(new AbilityTierQuantityFactoryRecord(peopleGenerationRecord.Shield));
			factory.SetQuantityFactoryJavelin(new AbilityTierQuantityFactoryRecord(peopleGenerationRecord.Javelin));
			factory.SetQuantityFactoryDiscipline(new AbilityTierQuantityFactoryRecord(peopleGenerationRecord.Discipline));
			return factory;
		}

		/// <summary>
		/// Principales are rebuilt first and the notable individuals follow in saved order. The
		/// pending value is passed through unchanged, and the creator is handed to the set as well.
		/// </summary>
		private CenturyPersonSet MakeCenturyPeople(SavedCenturyPeople peopleDataToLoad)
		{
			// Each lambda picks the creator method for its office, so MakePrincipalis can share
			// the common loading steps.
			var optio = MakePrincipalis(peopleDataToLoad.Optio, l => principalisCreator.MakeOptio(l));
			var signifer = MakePrincipalis(peopleDataToLoad.Signifer, l => principalisCreator.MakeSignifer(l));
			var tesserarius = MakePrincipalis(peopleDataToLoad.Tesserarius, l => principalisCreator.MakeTesserarius(l));

			var notableIndividuals = new List<Legionary>();
			foreach (var legionaryRecord in peopleDataToLoad.NotableIndividuals)
			{
				var notable = MakeLegionary(legionaryRecord);
				notableIndividuals.Add(notable);
			}
			return new CenturyPersonSet(principalisCreator, optio, signifer, tesserarius, notableIndividuals,
				peopleDataToLoad.PendingNotableIndividuals);
		}

		/// <summary>
		/// Returns null when the office has no saved holder, so a vacant office stays vacant.
		/// Otherwise the legionary is rebuilt first and wrapped in the office by the supplied
		/// function, and then its turns in office and improvement progression are set from the
		/// save.
		/// </summary>
		private Principalis MakePrincipalis(SavedPrincipalis principalisDataToLoad, 
			System.Func<Legionary, Principalis> makePrincipalis)
		{
			if (principalisDataToLoad != null)
			{
				var legionary = MakeLegionary(principalisDataToLoad.Legionary);
				var principalis = makePrincipalis(legionary);
				principalis.InitTurnsInOfficeTo(principalisDataToLoad.TurnsInOffice);
				principalis.Improver.InitProgressionTo(principalisDataToLoad.ImprovementProgression);
				return principalis;
			}
			return null;
		}

		/// <summary>
		/// Builds the legionary from two initializers. LegionaryInitializer carries the name,
		/// abilities, valor, stress and equipment restriction; the loaded character initializer
		/// carries the id, morale, fatigue, health, avatar and inventory. Rank history, wounded
		/// enemies and decorations are filled in only after the Legionary is constructed, because
		/// their loaders write into that object's own registers.
		/// </summary>
		private Legionary MakeLegionary(SavedLegionary legionaryDataToLoad)
		{
			var statsRecord = legionaryDataToLoad.Stats;

			var nameRecord = legionaryDataToLoad.Name;
			var name = LegionaryNameLoader.LoadName(nameRecord);

			var statsRecordAttr = legionaryDataToLoad.Stats.Attributes;
			var statsRecordSkills = legionaryDataToLoad.Stats.Skills;
			var legionary = trainableAbilitiesLoader.MakeTrainableEntity(statsRecordAttr, statsRecordSkills);

			// Only valor is restored for a legionary, and TraitSetLoader.MakeValor also forces its
			// level to be rechecked against the loaded XP.
			var traitSet = traitsLoader.MakeValor(statsRecord.Valor);
			var stressFactory = new StressFactoryRecord(statsRecord.Stress);

			// Natural weapons come from the configured NPC body type, not from the save.
			var legionaryNaturalWeaponParameters = npcProductionData.TypeFactory.Body.NaturalWeaponParams;
			var inventoryBuilder = 
				inventoryLoader.MakeInventoryBuilder(legionaryDataToLoad.Inventory, legionaryNaturalWeaponParameters);

			var legionaryInitializer = new LegionaryInitializer(name, legionary, 
				stabilitySettings, traitSet, stressFactory, legionaryEqRestriction, deedsBroadcaster);
			ICharacterInitializerFactory characterInitializerFactory =
				new CharacterInitializerFactoryLoad(statsRecord.CharacterId, 
					invariantInitData, npcProductionData.TypeFactory,
					statsRecord.Morale, statsRecord.Fatigue, statsRecord.Health, 
					npcProductionData.Avatar, inventoryBuilder);
			var characterInitializer = characterInitializerFactory.MakeInitializer();

			// Each loaded legionary is flagged as belonging to the player unit before the
			// Legionary is constructed from this initializer.
			characterInitializer.BelongsToPlayerUnit = true;

			var legionaryObject = new Legionary(legionaryInitializer, characterInitializer);

			// Previous principalis rank ids are added back in saved order.
			foreach (var prevRankRecordId in legionaryDataToLoad.PreviousRankIds)
			{
				legionaryObject.PreviousPrincipalisRanks.AddPreviousRank(prevRankRecordId);
			}

			// This loader writes into legionaryObject.WoundedEnemies, so it needs the constructed
			// legionary. The decoration loader below works the same way and resolves entries
			// through decorationDB.
			var woundedEnemiesLoader = 
				new WoundedEnemiesRegisterLoader(legionaryObject.WoundedEnemies);
			woundedEnemiesLoader.LoadRegister(legionaryDataToLoad.WoundedEnemiesRegister);

			var decorationLoader = 
				new DecorationCaseLoader(legionaryObject.Decorations, decorationDB);
			decorationLoader.LoadDecorations(legionaryDataToLoad.DecorationCase);

			return legionaryObject;
		}
	}
}
