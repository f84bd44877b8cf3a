/*
 * Represents one step of a rank ladder, tied to a single serialized rank. Awake writes that rank's
 * name into the label. HighlightSameRank shows the marker canvas group when the given id equals
 * the rank's Id and hides it otherwise.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.Common.UI;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries
{
	public class CenturionRankStep : MonoBehaviour
	{
		[SerializeField]
		private TMP_Text txtRankName = null;
		[SerializeField]
		[Tooltip("The rank corresponding to this ladder")]
		private CenturionRank rank = null;

		[SerializeField]
		[Tooltip("The markers indicating the current rank")]
		private CanvasGroup canvasGroupMarkers = null;

		public void HighlightSameRank(string rankId)
		{
			if (rank.Id == rankId)
			{
				CanvasGroupManipulator.Show(canvasGroupMarkers);
			}
			else
			{
				CanvasGroupManipulator.Hide(canvasGroupMarkers);
			}
		}

		private void Awake()
		{
			txtRankName.SetText(rank.RankName);
		}

		private void OnValidate()
		{
			
		}
	}
}
