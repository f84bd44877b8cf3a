/*
 * Serialized asset that holds the list of min/max intervals DoubleLullChooser rolls from, exposed
 * read-only as the same list instance.
 */
using Vellezo.Cent.Common.General;
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Lull
{
	public class DoubleLullConfiguration : ScriptableObject, IDoubleLullConfiguration
	{
		[SerializeField] private List<MinMaxInt> intervals;


		public IReadOnlyCollection<MinMaxInt> Intervals
		{
			get { return intervals; }
		}

		
		private void OnValidate()
		{
		}
	}
}
