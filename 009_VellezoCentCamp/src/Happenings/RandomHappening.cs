/*
 * Asset wrapping a Happening with a weight for the weighted random draw and a repeatable flag. The
 * flag decides whether the tracker blocks the happening only while it is recent or permanently
 * after its first use.
 */
using UnityEngine;

namespace Vellezo.Cent.Camp.Happenings
{
	[CreateAssetMenu(fileName = "Random Happening", menuName = "Cent/Camp/Random Happening")]
	public class RandomHappening : ScriptableObject
	{
		[SerializeField]
		private bool isRepeatable;

		[SerializeField]
		private int weight = 1;

		[SerializeField, Space(order = 1)]
		private Happening happening;


		public bool IsRepeatable
		{
			get { return isRepeatable; }
		}

		public int Weight
		{
			get { return weight; }
		}

		public Happening Happening
		{
			get { return happening; }
		}


		void OnValidate()
		{
		}
	}
}
