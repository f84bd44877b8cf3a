using Vellezo.Cent.Common.UI;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Sacrifice {

	public class ValidationVisibilityVowSacrifice : ValidationVisibility {

		[SerializeField]
		private TMP_Text txtInsufficientMoney;

		public override void SetVisibility(bool isVisible) {
			txtInsufficientMoney.gameObject.SetActive(isVisible);
		}
		private void OnValidate() {
#if UNITY_EDITOR
			if (!txtInsufficientMoney) {
				Debug.LogWarning("The field is not set: Txt Insufficient Money");
			}
#endif
		}
	}

}
