/*
 * A serializable, flattened form of an ArchivedCentury. The first constructor converts a live
 * century into record types member by member, building one ArchivedLegionaryRecord per legionary
 * in each roster. The second constructor and GetObjectData implement ISerializable and read and
 * write the same eight keys. Those keys are the stored format, so a key renamed on only one side
 * stops earlier saves from reading back. The record only carries data; nothing here turns it back
 * into an ArchivedCentury.
 */
using System;
using System.Collections.Generic;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using System.Runtime.Serialization;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Archived
{
    /// <summary>
    /// Both [Serializable] and the (SerializationInfo, StreamingContext) constructor are needed for
    /// a formatter to rebuild this object through ISerializable.
    /// </summary>
    [Serializable]
    public class ArchivedCenturyRecord : ISerializable
    {
        private int centuryId;
        private CenturyAffiliationRecord affiliation;
        private AttributeSetRecord attributes;
        private SkillSetRecord skills;
        private CenturySkillSetRecord centurySkills;
        private CenturySizeRecord centurySize;
        private List<ArchivedLegionaryRecord> survivingLegionaries;
        private List<ArchivedLegionaryRecord> fallenLegionaries;
        public int CenturyId { get => centuryId; }
        public CenturyAffiliationRecord Affiliation { get => affiliation; }
        public AttributeSetRecord Attributes { get => attributes; }
        public SkillSetRecord Skills { get => skills; }
        public CenturySkillSetRecord CenturySkills { get => centurySkills; }
        public CenturySizeRecord CenturySize { get => centurySize; }
        public IReadOnlyCollection<ArchivedLegionaryRecord> SurvivingLegionaries { get => survivingLegionaries; }
        public IReadOnlyCollection<ArchivedLegionaryRecord> FallenLegionaries { get => fallenLegionaries; }

        public ArchivedCenturyRecord(ArchivedCentury archivedCentury)
        {
            this.centuryId = archivedCentury.Id;
            // The affiliation is stored as the legion and cohort localization keys taken from its
            // memento, not as the affiliation object itself.
            CenturyAffiliationMemento affiliationMemento = archivedCentury.Affiliation.CreateMemento();
            this.affiliation = new CenturyAffiliationRecord(affiliationMemento.LegionLocKey, affiliationMemento.CohortLocKey);
            this.attributes = new AttributeSetRecord(archivedCentury.Attributes);
            this.skills = new SkillSetRecord(archivedCentury.Skills);
            this.centurySkills = new CenturySkillSetRecord(archivedCentury.CenturySkills);
            CenturySizePlain archivedSize = archivedCentury.Size;
            // Size is flattened into five counters. This argument order has to match the
            // CenturySizeRecord constructor.
            this.centurySize = new CenturySizeRecord(archivedSize.RemainingMen, archivedSize.KoCount,
                archivedSize.ToBeGrievedKo, archivedSize.Reinforcements, archivedSize.TimesReinforced);
            // The list is created before filling because FillArchivedPeopleList only appends to
            // the list it is given.
            this.survivingLegionaries = new List<ArchivedLegionaryRecord>();
            FillArchivedPeopleList(this.survivingLegionaries, archivedCentury.SurvivingLegionaries);
            this.fallenLegionaries = new List<ArchivedLegionaryRecord>();
            FillArchivedPeopleList(this.fallenLegionaries, archivedCentury.FallenLegionaries);
        }

        public ArchivedCenturyRecord(SerializationInfo info, StreamingContext context)
        {
            // Key names must match GetObjectData exactly. Affiliation lives under "classification"
            // and size under "count", which differ from the field names.
            this.centuryId = info.GetInt32("id");
            this.affiliation = (CenturyAffiliationRecord)info.GetValue("classification", typeof(CenturyAffiliationRecord));
            this.attributes = (AttributeSetRecord)info.GetValue("attributes", typeof(AttributeSetRecord));
            this.skills = (SkillSetRecord)info.GetValue("skills", typeof(SkillSetRecord));
            this.centurySkills = (CenturySkillSetRecord)info.GetValue("centurySkills", typeof(CenturySkillSetRecord));
            this.centurySize = (CenturySizeRecord)info.GetValue("count", typeof(CenturySizeRecord));
            // SerializationInfo.GetValue throws a SerializationException when a key is absent, so
            // data written without one of these keys cannot be read.
            this.survivingLegionaries = (List<ArchivedLegionaryRecord>)info.GetValue("surviving", typeof(List<ArchivedLegionaryRecord>));
            this.fallenLegionaries = (List<ArchivedLegionaryRecord>)info.GetValue("fallen", typeof(List<ArchivedLegionaryRecord>));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("id", this.centuryId);
            info.AddValue("classification", this.affiliation);
            info.AddValue("attributes", this.attributes);
            info.AddValue("skills", this.skills);
            info.AddValue("centurySkills", this.centurySkills);
            info.AddValue("count", this.centurySize);
            info.AddValue("surviving", this.survivingLegionaries);
            info.AddValue("fallen", this.fallenLegionaries);
        }

        /// <summary>
        /// Appends one record per legionary in enumeration order, keeping the roster order; an
        /// empty roster leaves the list empty.
        /// </summary>
        private void FillArchivedPeopleList(List<ArchivedLegionaryRecord> listRecord,
            IEnumerable<ArchivedLegionary> listArchived)
        {
            foreach(ArchivedLegionary legionary in listArchived)
            {
                listRecord.Add(new ArchivedLegionaryRecord(legionary));
            }
        }
    }
}
