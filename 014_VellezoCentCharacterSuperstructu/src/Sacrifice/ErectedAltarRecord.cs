/*
 * Serializable form of an altar's deity ids. The first constructor copies the ids into a new list;
 * the other restores that list, and its key "deities" must match what GetObjectData writes.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Sacrifice {
	[System.Serializable]
	public class ErectedAltarRecord : ISerializable {

		private List<string> deityIds;

		public ErectedAltarRecord(IEnumerable<string> deityIds) {
			this.deityIds = new List<string>(deityIds);
		}

		public ErectedAltarRecord(SerializationInfo info, StreamingContext context) {
			this.deityIds = (List<string>)info.GetValue("deities", typeof(List<string>));
		}

		public IReadOnlyCollection<string> DeityIds => deityIds;

		public void GetObjectData(SerializationInfo info, StreamingContext context) {
			info.AddValue("deities", deityIds);
		}

	}
}
