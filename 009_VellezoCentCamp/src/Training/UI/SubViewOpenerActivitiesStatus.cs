/*
 * Opens the activities status sub view by creating a new instance of the assigned prefab, with no
 * parent, on each call.
 */
using Vellezo.Cent.Common.UI;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.UI
{
	public class SubViewOpenerActivitiesStatus : SubViewOpener, ISubViewOpenerActivitiesStatus
	{
		[SerializeField]
		private ActivitiesStatusView viewActivitiesPrefab = null;


		public IActivitiesStatusView OpenActivitiesStatus()
		{
			return Instantiate(viewActivitiesPrefab);
		}

		protected override void OnValidate()
		{
			base.OnValidate();
		}

	}
}
