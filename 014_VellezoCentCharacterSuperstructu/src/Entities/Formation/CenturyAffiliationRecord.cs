/*
 * Serializable value holding the legion and cohort localization keys, written and read through
 * ISerializable under the names "legion" and "cohort". The deserializing constructor must use the
 * same names as GetObjectData, or data written earlier can no longer be read back.
 */
using System.Runtime.Serialization;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    [System.Serializable]
	public struct CenturyAffiliationRecord: ISerializable
	{
        private string locKeyLegion;
        private string locKeyCohort;

        public CenturyAffiliationRecord(string locKeyLegion, string locKeyCohort)
        {
            this.locKeyLegion = locKeyLegion;
            this.locKeyCohort = locKeyCohort;
        }

		/// <summary>
		/// Used by the formatter when loading. GetString throws if either entry is missing, so a
		/// record can't be rebuilt from partial data.
		/// </summary>
		public CenturyAffiliationRecord(SerializationInfo info, StreamingContext context)
		{
            this.locKeyLegion = info.GetString("legion");
            this.locKeyCohort = info.GetString("cohort");
		}

        public string LocKeyLegion => locKeyLegion;

        public string LocKeyCohort => locKeyCohort;

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("legion", locKeyLegion);
            info.AddValue("cohort", locKeyCohort);
        }
    }
}
