/*
 * Records the deity ids of one built altar, keeping the given collection reference rather than a
 * copy.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Sacrifice {
	public class ErectedAltar {

		private IReadOnlyCollection<string> deityIds;

		public ErectedAltar(IReadOnlyCollection<string> deityIds) {
			this.deityIds = deityIds;
		}

		public IReadOnlyCollection<string> DeityIds => deityIds;

	}
}
