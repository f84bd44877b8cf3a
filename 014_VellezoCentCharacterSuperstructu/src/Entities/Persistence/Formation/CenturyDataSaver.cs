/*
 * Captures the century behind a CenturyAccessor into a SavedCentury, in the shape that
 * CenturyDataLoader.LoadData reads back. Affiliation keys, stats, the expertise tracker, typical
 * unit equipment, the people-generation resource, people, size counters and the position register
 * are each wrapped in a record. Fallen legionaries are appended after the SavedCentury is built.
 * Principales and notable individuals share GetLegionaryData, so each saved legionary carries the
 * same name, stats, rank history, inventory, wounded-enemy and decoration records.
 */
using System.Collections.Generic;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.CharacterSuperstructure.Expertise;
using Vellezo.Cent.Characters.Inventory;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Persistence.Formation
{
	public class CenturyDataSaver
	{
		private CenturyAccessor accessor;

		public CenturyDataSaver(CenturyAccessor accessor)
		{
			this.accessor = accessor;
		}

		public SavedCentury GetSaveData()
		{
			var affiliation = accessor.GetAffiliation();
			// Only the localization keys from the memento are saved, matching how the loader
			// rebuilds LocalizableText from keys.
			var affiliationMemento = affiliation.CreateMemento();
			var affiliationRecord = new CenturyAffiliationRecord(affiliationMemento.LegionLocKey,
				affiliationMemento.CohortLocKey);

			var statsRecord = StatsRecordFactory.MakeCenturyRecord(accessor);

			var tracker = accessor.GetExpertiseTracker();
			var trackerRecord = new ExpertiseTrackerTroopRecord(tracker);

			var inventory = accessor.GetUnit().Inventory;
			// The century records only its unit inventory's TypicalEquipment, while
			// GetLegionaryData saves each legionary's full character inventory.
			var invRecord = new InventoryRecord(inventory.TypicalEquipment);

			var generationRes = accessor.GetPeopleGenerationResource();
			var peopleGenerationRes = new PeopleGenerationResourceRecord(generationRes);

			var centuryPeople = GetSaveDataPeople();

			var size = accessor.GetSize();
			var sizeRecord = new CenturySizeRecord(size.RemainingMen, size.KoCount, size.ToBeGrievedKo, 
				size.Reinforcements, size.TimesReinforced);

			var positionRegister = accessor.GetPeopleLastPositions();
			var positionRegisterRecord = new PeoplePositionRegisterRecord(positionRegister);

			var savedCentury = new SavedCentury(affiliationRecord, statsRecord, trackerRecord, invRecord, peopleGenerationRes,
				centuryPeople, sizeRecord, positionRegisterRecord);

			// Fallen legionaries are added in the register's enumeration order, which the loader
			// replays one by one.
			foreach (var fallen in accessor.GetFallenPeople().FallenLegionaries)
			{
				savedCentury.AddFallenLegionary(new ArchivedLegionaryRecord(fallen));
			}

			return savedCentury;
		}

		private SavedCenturyPeople GetSaveDataPeople()
		{
			var peopleData = new SavedCenturyPeople();

			var peopleAccessor = accessor.GetCenturyPeople();
			// An empty office, meaning a null principalis, is skipped and its SavedCenturyPeople
			// field is left unset; the loader's null check then treats that office as having no
			// holder.
			void ActionSave(Principalis principalis, System.Action<SavedPrincipalis> actionSave)
			{
				if (principalis != null)
				{
					var principalisData = GetPrincipalisData(principalis);
					actionSave.Invoke(principalisData);
				}
			}

			ActionSave(peopleAccessor.Optio, (pData) => peopleData.Optio = pData);
			ActionSave(peopleAccessor.Signifer, (pData) => peopleData.Signifer = pData);
			ActionSave(peopleAccessor.Tesserarius, (pData) => peopleData.Tesserarius = pData);

			foreach (var personAccessor in peopleAccessor.NotableIndividuals)
			{
				var legionaryData = GetLegionaryData(personAccessor);
				peopleData.AddNotableIndividual(legionaryData);
			}
			peopleData.PendingNotableIndividuals = peopleAccessor.PendingNotableIndividuals;

			return peopleData;
		}

		private SavedPrincipalis GetPrincipalisData(Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff.Principalis principalis)
		{
			var legionaryData = GetLegionaryData(principalis.Legionary);
			var turnsInOffice = principalis.TurnsInOffice;
			var improvementProgression = principalis.Improver.Progression;
			return new SavedPrincipalis(legionaryData, turnsInOffice, improvementProgression);
		}

		private SavedLegionary GetLegionaryData(Legionary legionary)
		{
			var nameRecord = new LegionaryNameRecord(legionary.LegionaryName);
			var statsRecord = StatsRecordFactory.MakeLegionaryRecord(legionary);

			// A new list is made so the record does not share the live rank history collection.
			var previousRanks = new List<string>(legionary.PreviousPrincipalisRanks.PreviousRankIds);
			var invRecord = new InventoryRecord(legionary.ContainedCharacter.Inventory);

			var woundedEnemiesRecord = new WoundedEnemiesRegisterRecord(legionary.WoundedEnemies);
			var decorationsRecord = new DecorationCaseRecord(legionary.Decorations);

			return new SavedLegionary(nameRecord, statsRecord, previousRanks, invRecord, woundedEnemiesRecord,
				decorationsRecord);
		}
	}
}
