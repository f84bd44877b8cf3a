using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Building {

	public class PushEfficiencySlider : MonoBehaviour {

		[SerializeField]
		private Slider sldEfficiency;

		public void ShowSlider(bool visible) {
			gameObject.SetActive(visible);
		}

		public void RefreshEfficiency(float efficiency) {
			sldEfficiency.normalizedValue = efficiency;
		}

		private void OnValidate() {
#if UNITY_EDITOR
			if (!sldEfficiency) {
				Debug.LogWarning("The field is not set: Sld Efficiency");
			}
#endif
		}

	}
}
