/*
 * Serializable stats record for the century that adds century skills to the attribute, skill,
 * morale, fatigue and stress data kept by PlayableStatsRecord.
 */
using System;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Items;
using UnityEngine;
using System.Runtime.Serialization;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
	[Serializable]
	public class CenturyStatsRecord : PlayableStatsRecord, ISerializable
	{
		private LevelableCenturySkillRecordSet centurySkills;

		public CenturyStatsRecord(IAttributeSetLevelable attributes, ISkillSetLevelable skills, ICenturySkillSetLevelable centurySkills, Morale morale, Fatigue fatigue, Stress stressTracker) 
			: base(attributes, skills, morale, fatigue, stressTracker)
		{
			// The live century skills are stored as a LevelableCenturySkillRecordSet, the form
			// that GetObjectData writes.
			this.centurySkills = new LevelableCenturySkillRecordSet(centurySkills);
		}
		
		// Deserialization
		public CenturyStatsRecord(SerializationInfo info, StreamingContext context) 
			: base(info, context)
		{
			centurySkills = (LevelableCenturySkillRecordSet) info.GetValue("centurySkills", typeof(LevelableCenturySkillRecordSet));
		}

		public LevelableCenturySkillRecordSet CenturySkills => centurySkills;

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Base data is written first, then centurySkills under the key that the
			// deserialization constructor reads.
			base.GetObjectData(info, context);
			
			info.AddValue("centurySkills", centurySkills);
		}
	}
}
