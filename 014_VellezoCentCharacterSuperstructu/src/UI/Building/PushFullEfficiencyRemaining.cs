using Vellezo.Cent.Common.UnityExtentions;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Building {
	public class PushFullEfficiencyRemaining : MonoBehaviour {

		[SerializeField, Tooltip("Prefab of the icon used to refresent each remaining use at full efficiency")]
		private Image imgRemainingPrefab;
		[SerializeField]
		private ContainerTransform iconsContainer;

		public void ShowRemaining(int remaining) {
			iconsContainer.ClearContainer();
			for (var c = 0; c < remaining; c++) {
				Instantiate(imgRemainingPrefab, iconsContainer.Transform);
			}
			if (remaining == 0) {
				gameObject.SetActive(false);
			}
		}

		private void OnValidate() {
#if UNITY_EDITOR
			if (!imgRemainingPrefab) {
				Debug.LogWarning("The field is not set: Img Remaining Prefab");
			}
			if (!iconsContainer) {
				Debug.LogWarning("The field is not set: Icons Container");
			}
#endif
		}

	}
}
