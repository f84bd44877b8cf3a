/*
 * Serializable snapshot of a pending sacrifice, saved and loaded through ISerializable.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Vellezo.Cent.CharacterSuperstructure.Sacrifice {
	[System.Serializable]
	public class PendingSacrificeRecord : ISerializable {

		private string sacrificeId;
		private List<string> deityIds;
		private int price;
		private int religionXp;

		public PendingSacrificeRecord(string sacrificeId, IReadOnlyCollection<string> deityIds, int price, int religionXp) {
			this.sacrificeId = sacrificeId;
			// Copied into a new list so later changes to the source collection do not alter the
			// record.
			this.deityIds = new List<string>(deityIds);
			this.price = price;
			this.religionXp = religionXp;
		}

		/// <summary>
		/// The keys sacrifice, deities, price and religion must match those written in
		/// GetObjectData; a missing key makes this constructor throw.
		/// </summary>
		public PendingSacrificeRecord(SerializationInfo info, StreamingContext context) {
			sacrificeId = info.GetString("sacrifice");
			deityIds = (List<string>)info.GetValue("deities", typeof(List<string>));
			price = info.GetInt32("price");
			religionXp = info.GetInt32("religion");
		}

		public string SacrificeId => sacrificeId;

		public IReadOnlyCollection<string> DeityIds => deityIds;

		public int Price => price;

		public int ReligionXp => religionXp;

		/// <summary>
		/// Writes the four fields under the keys read back by the deserialization constructor.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context) {
			info.AddValue("sacrifice", sacrificeId);
			info.AddValue("deities", deityIds);
			info.AddValue("price", price);
			info.AddValue("religion", religionXp);
		}
	}
}
