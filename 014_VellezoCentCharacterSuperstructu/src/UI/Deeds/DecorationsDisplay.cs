/*
 * Lists decorations from a DecorationCasePresentation, one instantiated row per entry in
 * OrderedDecorations. A "no decorations" text is shown when the case has none.
 */
using Vellezo.Cent.Common.UnityExtentions;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Deeds
{
	public class DecorationsDisplay : MonoBehaviour
	{
		[SerializeField]
		private DecorationDisplay rowPrefab;
		[SerializeField]
		[Tooltip("The rows displaying the enemies will be positioned here")]
		private ContainerTransform decorationsContainer;
		[SerializeField]
		private TMP_Text txtNoDecorations;

		public void DisplayDecorations(DecorationCasePresentation decorationCase)
		{
			// The placeholder follows HasDecorations. Rows are appended without clearing the
			// container.
			txtNoDecorations.gameObject.SetActive(!decorationCase.HasDecorations);

			foreach(DecorationPresentation decoration in decorationCase.OrderedDecorations)
			{
				DecorationDisplay decorationRow = Instantiate(rowPrefab, decorationsContainer.Transform);
				decorationRow.SetDecoration(decoration);
			}
		}


		#region Editor operations
		private void OnValidate()
		{
		}
		#endregion
	}
}
