using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Building {

	public class QualityQuadrantEfficiency : MonoBehaviour {

		[SerializeField]
		private Image imgEfficiencyOne;
		[SerializeField]
		private Image imgEfficiencyTwo;

		public void ShowOneIcon() {
			imgEfficiencyTwo.gameObject.SetActive(false);
		}

		public void ShowTwoIcons() {
			imgEfficiencyTwo.gameObject.SetActive(true);
		}

		public void SetEnablePanel(bool enable) {
			gameObject.SetActive(enable);
		}

		private void OnValidate() {
#if UNITY_EDITOR
			if (!imgEfficiencyOne) {
				Debug.LogWarning($"The field is not set: {nameof(imgEfficiencyOne)}");
			}
			if (!imgEfficiencyTwo) {
				Debug.LogWarning($"The field is not set: {nameof(imgEfficiencyTwo)}");
			}
#endif
		}

	}
}
