/*
 * Shows a centurion's rank name and picks one of two rank ladders by whether the rank is primi
 * ordines. The other ladder's object is deactivated, and the chosen ladder highlights the matching
 * step.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries
{
	public class CenturionRankDisplay : MonoBehaviour
	{
		[SerializeField]
		private TMP_Text txtRankName = null;

		[SerializeField]
		[Tooltip("Ladder used when the centurion is in a normal cohort")]
		private CenturionRankLadder ladderNormal = null;
		[SerializeField]
		[Tooltip("Ladder used when the centurion is in the first cohort")]
		private CenturionRankLadder ladderPrimiOrdines = null;

        public void DisplayRank(ICenturionRank rank)
		{
			txtRankName.SetText(rank.RankName);

			if (rank.IsPrimiOrdines)
			{
				ShowLadder(rank, ladderPrimiOrdines, ladderNormal);
			}
			else
			{
				ShowLadder(rank, ladderNormal, ladderPrimiOrdines);
			}
		}

		/// <summary>
		/// Only the discarded ladder's active state is changed here; the chosen ladder keeps
		/// whatever active state it already has.
		/// </summary>
		private void ShowLadder(ICenturionRank rank, CenturionRankLadder correctLadder, CenturionRankLadder discardedLadder)
		{
			discardedLadder.gameObject.SetActive(false);
			correctLadder.HighlightRank(rank);
		}

		private void OnValidate()
		{

		}
	}
}
