/*
 * Lists wounded enemies from a WoundedEnemiesPresentation: a kills total, one row per entry in
 * OrderedWoundedEnemies, and a "no enemies" text when the total count is zero.
 */
using Vellezo.Cent.Common.UnityExtentions;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using TMPro;
using Vellezo.Cent.Common.Utils;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Deeds
{
	public class WoundedEnemiesDisplay : MonoBehaviour
	{
		[SerializeField]
		private WoundedEnemyDisplay rowPrefab;
		[SerializeField]
		[Tooltip("The rows displaying the enemies will be positioned here")]
		private ContainerTransform enemiesContainer;
		[SerializeField]
		private TMP_Text txtNoEnemies;
		[SerializeField]
		private TMP_Text txtKills;

		public void DisplayEnemies(WoundedEnemiesPresentation woundedEnemies)
		{
			// The placeholder depends on TotalCount, not on the rows created below.
			txtNoEnemies.gameObject.SetActive(woundedEnemies.TotalCount == 0);

			txtKills.SetText(ReadableValue.NumberToString(woundedEnemies.Kills));

			// Rows are appended without clearing the container.
			foreach(WoundedEnemyPresentation enemy in woundedEnemies.OrderedWoundedEnemies)
			{
				WoundedEnemyDisplay enemyRow = Instantiate(rowPrefab, enemiesContainer.Transform);
				enemyRow.SetEnemy(enemy);
			}
		}


		#region Editor operations
		private void OnValidate()
		{
		}
		#endregion
	}
}
