/*
 * A serializable IHealthLossCause that stores the cause string and the key flag. Through
 * ISerializable, it writes and reads them under the names "cause" and "isLoc".
 */
using System;
using System.Runtime.Serialization;
using System.Text;

namespace Vellezo.Cent.Characters.NonAbilities.Info 
{
	[Serializable]
	public class HealthLossCauseRecord : ISerializable, IHealthLossCause 
	{
		private string causeIdentifier;
		private bool isLocalizationKey;

		public HealthLossCauseRecord(string causeIdentifier, bool isLocalizationKey) {
			this.causeIdentifier = causeIdentifier;
			this.isLocalizationKey = isLocalizationKey;
		}

		/// <summary>
		/// The deserialization constructor must read the same names that GetObjectData writes;
		/// renaming either one stops saved records from loading.
		/// </summary>
		public HealthLossCauseRecord(SerializationInfo info, StreamingContext context) {
			this.causeIdentifier = info.GetString("cause");
			this.isLocalizationKey = info.GetBoolean("isLoc");
		}

		public string CauseIdentifier => causeIdentifier;

		public bool IsLocalizationKey => isLocalizationKey;

		public void GetObjectData(SerializationInfo info, StreamingContext context) {
			info.AddValue("cause", causeIdentifier);
			info.AddValue("isLoc", isLocalizationKey);
		}
	}
}
