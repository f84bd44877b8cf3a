using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Sacrifice {

	public class AltarSelectionFactory : ScriptableObject {

		[SerializeField]
		private SacrificeConfiguration sacrificeSettings;
		[SerializeField]
		private EntityAccessor entityAccessor;

		public AltarSelectionController MakeController(IAltarSelectionView view) {
			var model = new AltarSelectionModel(entityAccessor.GetPlayerAccessor().GetPreviousAltars(), sacrificeSettings);
			return new AltarSelectionController(view, model);
		}

		private void OnValidate() {
#if UNITY_EDITOR
			if (!sacrificeSettings) {
				Debug.LogWarning($"The field is not set: {nameof(sacrificeSettings)}");
			}
			if (!entityAccessor) {
				Debug.LogWarning($"The field is not set: {nameof(entityAccessor)}");
			}
#endif
		}

	}
}
