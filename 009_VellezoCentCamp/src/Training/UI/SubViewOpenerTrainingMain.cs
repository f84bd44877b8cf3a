/*
 * Creates a new instance of the training main view prefab, with no parent, each time
 * OpenTrainingSelection is called.
 */
using Vellezo.Cent.Common.UI;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.UI
{
	public class SubViewOpenerTrainingMain : SubViewOpener, ISubViewOpenerTrainingMain
	{
		[SerializeField]
		private TrainingMainView viewTrainingPrefab = null;


		public ITrainingMainView OpenTrainingSelection()
		{
			return Instantiate(viewTrainingPrefab);
		}

		protected override void OnValidate()
		{
			base.OnValidate();
		}

	}
}
