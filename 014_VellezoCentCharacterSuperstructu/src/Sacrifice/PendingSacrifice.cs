/*
 * Holds a promised sacrifice: its category id, its chosen deity ids, and a price and religion xp
 * that can be changed after creation.
 */
using System;
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Sacrifice {
	public class PendingSacrifice {

		private string sacrificeId;
		private IReadOnlyCollection<string> deityIds;
		private int price;
		private int religionXp;

		public PendingSacrifice(string sacrificeId, int price, int religionXp) {
			this.sacrificeId = sacrificeId;
			this.price = price;
			this.religionXp = religionXp;
			// Starts as an empty array so DeityIds.Count can be read before SetDeityIds is called.
			this.deityIds = Array.Empty<string>();
		}

		public void SetDeityIds(IReadOnlyCollection<string> deityIds) {
			this.deityIds = deityIds;
		}

		public string SacrificeId => sacrificeId;

		public IReadOnlyCollection<string> DeityIds => deityIds;

		public int Price {
			get => price;
			set => price = value;
		}
		public int ReligionXp {
			get => religionXp;
			set => religionXp = value;
		}

	}
}
