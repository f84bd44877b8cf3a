/*
 * Shows one wounded enemy's name and valor gained, and shows or hides a killed marker.
 */
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.Utils;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Deeds
{
	public class WoundedEnemyDisplay : MonoBehaviour
	{
		[SerializeField]
		[Tooltip("Control used to show that this enemy was killed by the character")]
		private CanvasGroup cgKilled;
		[SerializeField]
		private TMP_Text txtName;
		[SerializeField]
		private TMP_Text txtValorGained;


		public void SetEnemy(WoundedEnemyPresentation enemy)
		{
			// The marker's visibility goes through CanvasGroupManipulator, so each call sets it
			// explicitly either way.
			if(enemy.IsKilled)
			{
				CanvasGroupManipulator.Show(cgKilled);
			}
			else
			{
				CanvasGroupManipulator.Hide(cgKilled);
			}

			txtName.SetText(enemy.DisplayName);
			txtValorGained.SetText(ReadableValue.NumberToString(enemy.ValorGained, true));
		}


		#region Editor operations
		private void OnValidate()
		{
		}
		#endregion
	}
}
