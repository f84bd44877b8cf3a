/*
 * Asset grouping random happenings into one pool. It exposes the serialized list as a read-only
 * view, which is the kind of collection that RandomHappeningSelector.Select accepts.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Camp.Happenings
{
	[CreateAssetMenu(fileName = "Cluster Random Happening", menuName = "Cent/Camp/Cluster Random Happening")]
	public class RandomHappeningCluster : ScriptableObject
	{
		[SerializeField]
		private List<RandomHappening> availableHappenings;


		public IReadOnlyCollection<RandomHappening> AvailableHappenings
		{
			get { return availableHappenings; }
		}


		void OnValidate()
		{
		}
	}
}
