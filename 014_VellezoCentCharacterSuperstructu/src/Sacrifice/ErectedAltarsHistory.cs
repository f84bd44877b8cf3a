/*
 * Keeps built altars in the order they were added; AddAltar appends one and raises AltarBuilt each
 * time, and there is no removal.
 */
using System;
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Sacrifice {
	public class ErectedAltarsHistory {

		private List<ErectedAltar> altars;

		public event EventHandler AltarBuilt;

		public ErectedAltarsHistory() {
			altars = new List<ErectedAltar>();
		}

		public IReadOnlyCollection<ErectedAltar> Altars => altars;

		public void AddAltar(ErectedAltar altar) {
			altars.Add(altar);
			AltarBuilt?.Invoke(this, EventArgs.Empty);
		}

	}
}
