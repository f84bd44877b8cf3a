/*
 * Rebuilds an ArchivedCentury from an ArchivedCenturyRecord. Attributes, skills, century skills,
 * size counters and affiliation are turned into plain objects, and each surviving or fallen
 * legionary record goes to the injected ArchivedLegionaryLoader. That injected loader is the
 * class's only state, so one instance can load several records in turn.
 */
using System.Collections.Generic;
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Persistence.Formation
{
	public class ArchivedCenturyLoader
	{
		private ArchivedLegionaryLoader archivedLegionaryLoader;

		public ArchivedCenturyLoader(ArchivedLegionaryLoader archivedLegionaryLoader)
		{
			this.archivedLegionaryLoader = archivedLegionaryLoader;
		}

		public ArchivedCentury LoadArchived(ArchivedCenturyRecord archivedRecord)
		{
			var centuryId = archivedRecord.CenturyId;
			var attributes = new Characters.Attributes.AttributeSetPlain(archivedRecord.Attributes);
			var skills = new Characters.Skills.SkillSetPlain(archivedRecord.Skills);
			var centurySkills = new Characters.Skills.CenturySkillSetPlain(archivedRecord.CenturySkills);

			var sizeRecord = archivedRecord.CenturySize;
			// RemainingMen goes in through the constructor and the other four counters through
			// setters, the same split CenturyDataLoader.LoadData uses for a saved century.
			var size = new CenturySizePlain(sizeRecord.RemainingMen)
			{
				KoCount = sizeRecord.KoCount,
				ToBeGrievedKo = sizeRecord.ToBeGrievedKo,
				Reinforcements = sizeRecord.Reinforcements,
				TimesReinforced = sizeRecord.TimesReinforced
			};

			// Only localization keys are stored in the record, so the legion and cohort names are
			// rebuilt as LocalizableText from those keys.
			var legion = new Localization.LocalizableText(archivedRecord.Affiliation.LocKeyLegion);
			var cohort = new Localization.LocalizableText(archivedRecord.Affiliation.LocKeyCohort);
			var affiliation = new CenturyAffiliation(legion, cohort);

			var survivingLegionaries = MakeLegionariesList(archivedRecord.SurvivingLegionaries);
			var fallenLegionaries = MakeLegionariesList(archivedRecord.FallenLegionaries);

			return new ArchivedCentury(centuryId, attributes, skills, centurySkills, size, affiliation, 
				survivingLegionaries, fallenLegionaries);
		}

		/// <summary>
		/// Used for both survivors and the fallen; the returned list keeps the record's order, and
		/// an empty collection gives an empty list.
		/// </summary>
		private List<ArchivedLegionary> MakeLegionariesList(IReadOnlyCollection<ArchivedLegionaryRecord> 
			legionariesRecord)
		{
			var legionaries = new List<ArchivedLegionary>();
			foreach (var legionaryRecord in legionariesRecord)
			{
				var legionary = archivedLegionaryLoader.LoadArchived(legionaryRecord);
				legionaries.Add(legionary);
			}
			return legionaries;
		}
	}
}
