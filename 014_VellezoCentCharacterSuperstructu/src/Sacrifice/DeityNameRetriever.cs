using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Sacrifice {
	public class DeityNameRetriever : ScriptableObject {

		[SerializeField]
		private DeityTable deityTable;
		[SerializeField, Tooltip("Name used when the deity is not found on the table")]
		private string notFoundName;

		public string GetDeityName(string deityId) {
			try {
				return deityTable.GetById(deityId).DeityName;
			} catch (System.ArgumentException e) {
				Debug.LogWarning(e.Message);
				return notFoundName;
			}
		}

		private void OnValidate() {
#if UNITY_EDITOR
			if (!deityTable) {
				Debug.LogWarning($"The field is not set: {nameof(deityTable)}");
			}
#endif
		}

	}
}
