/*
 * Fills one decoration assignment row with an icon, a description and opinion change lines for
 * Caesar and for the troop.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Deeds
{
	public class DecorationAssignmentRow : MonoBehaviour
	{
		[SerializeField]
		private Image imgDecoration;
		[SerializeField]
		private TMP_Text txtDescription;
		[SerializeField]
		private TMP_Text txtOpinionChangeCaesar;
		[SerializeField]
		private TMP_Text txtOpinionChangeTroop;

		public void SetDecoration(Sprite sprite, string description, string opinionCaesarMessage, string opinionTroopMessage)
		{
			imgDecoration.sprite = sprite;
			txtDescription.SetText(description);
			txtOpinionChangeCaesar.SetText(opinionCaesarMessage);

			// With a null or blank troop message, the troop text is deactivated and keeps its
			// prefab text. This method never reactivates it.
			if(string.IsNullOrWhiteSpace(opinionTroopMessage))
			{
				txtOpinionChangeTroop.gameObject.SetActive(false);
				return;
			}

			txtOpinionChangeTroop.SetText(opinionTroopMessage);
		}


		#region Editor operations
		private void OnValidate()
		{

		}
		#endregion
	}
}
