/*
 * Asset listing a group of mini-happenings, exposed as a read-only view of its serialized array.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Camp.Happenings.Mini
{
	public class MiniHappeningSet : ScriptableObject
	{
		[SerializeField]
		private MiniHappening[] miniHappenings;


		public IReadOnlyCollection<MiniHappening> MiniHappenings
		{
			get { return miniHappenings; }
		}


		void OnValidate()
		{
		}
	}
}
