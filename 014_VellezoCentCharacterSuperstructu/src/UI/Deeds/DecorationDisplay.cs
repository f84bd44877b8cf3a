/*
 * Shows one decoration's display name, quantity formatted with ReadableValue, and icon from a
 * DecorationPresentation.
 */
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Deeds
{
	public class DecorationDisplay : MonoBehaviour
	{
		[SerializeField]
		private TMP_Text txtName;
		[SerializeField]
		private TMP_Text txtQuantity;
		[SerializeField]
		private Image imgIcon;


		public void SetDecoration(DecorationPresentation decoration)
		{
			txtName.SetText(decoration.DisplayName);
			txtQuantity.SetText(ReadableValue.NumberToString(decoration.Quantity));
			imgIcon.sprite = decoration.Icon;
		}


		#region Editor operations
		private void OnValidate()
		{

		}
		#endregion
	}
}
