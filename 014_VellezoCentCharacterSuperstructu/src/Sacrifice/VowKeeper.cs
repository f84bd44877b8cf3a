using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Sacrifice {

	public class VowKeeper : ScriptableObject {

		[SerializeField]
		private EntityAccessor entityAccessor;
		[SerializeField]
		private SacrificeCategory sacrificeAltar;

		public PendingSacrifice KeepVowIfPresent() {
			var vow = entityAccessor.GetPlayerAccessor().GetPendingSacrifice();
			if (vow != null) {
				entityAccessor.GetPlayerAccessor().GetInventory().Money.ChangeMoney(-vow.Price);
				entityAccessor.GetPlayerAccessor().GetTraits().Religion.ModifyXp(vow.ReligionXp);
				if (vow.SacrificeId == sacrificeAltar.Id && vow.DeityIds.Count > 0) {
					var altar = new ErectedAltar(vow.DeityIds);
					entityAccessor.GetPlayerAccessor().GetPreviousAltars().AddAltar(altar);
				}
				entityAccessor.GetPlayerAccessor().SetPendingSacrifice(null);
			}
			return vow;
		}

		private void OnValidate() {
#if UNITY_EDITOR
			if (!entityAccessor) {
				Debug.LogWarning($"The field is not set: {nameof(entityAccessor)}");
			}
			if (!sacrificeAltar) {
				Debug.LogWarning($"The field is not set: {nameof(sacrificeAltar)}");
			}
#endif
		}
	}
}
