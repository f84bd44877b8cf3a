/*
 * Highlights a rank by passing the rank's Id to every step in the serialized list, and each step
 * decides whether to show its own marker.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities;
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries
{
	public class CenturionRankLadder : MonoBehaviour
	{
		[SerializeField]
		private List<CenturionRankStep> steps = null;

		public void HighlightRank(ICenturionRank rank)
		{
			foreach (var step in steps)
			{
				step.HighlightSameRank(rank.Id);
			}
		}

		private void OnValidate()
		{
			
		}
	}
}
