/*
 * Looks up serialized deity assets by id.
 */
using System;
using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Sacrifice {

	public class DeityTable : ScriptableObject, IDeityTable {

		[SerializeField]
		private AltarDeity[] deities;

		/// <summary>
		/// Returns the first deity with a matching id; no match throws ArgumentException, which
		/// AltarSelectionModel.AddDeity and DeityNameRetriever catch.
		/// </summary>
		public IAltarDeity GetById(string id) {
			var deity = deities.FirstOrDefault(d => d.Id == id);
			if (deity is null) {
				throw new ArgumentException("Could not find the deity with id: \"" + id + "\"");
			}
			return deity;
		}

		/// <summary>
		/// True only when the id of every deity in the table occurs in ids; extra ids are ignored,
		/// and an empty table gives true.
		/// </summary>
		public bool HasAllDeities(System.Collections.Generic.IReadOnlyCollection<string> ids) {
			var checkList = ids.Distinct();
			foreach (var deity in deities) {
				if (!checkList.Any(id => id == deity.Id)) {
					return false;
				}
			}
			return true;
		}

		private void OnValidate() {
		}
	}

}
