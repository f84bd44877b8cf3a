/*
 * Exposes a ValueAdjustement through the ITrainingRegulator interface and passes every call and
 * event on to it.
 */
using Vellezo.Cent.Common.UI;
using System;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.UI
{
	public class TrainingRegulator : MonoBehaviour, ITrainingRegulator
	{
		[SerializeField]
		private ValueAdjustement adjustement = null;


		public event EventHandler Increasing
        {
			// Handlers are added straight to the adjustement's event, so they are stored there and
			// this component keeps no list of its own.
			add{ adjustement.Increasing += value; }
			remove { adjustement.Increasing -= value; }
        }

		public event EventHandler Decreasing
		{
			add { adjustement.Decreasing += value; }
			remove { adjustement.Decreasing -= value; }
		}

		public void DisplayValue(int value)
		{
			adjustement.DisplayValue(value);
		}

		public void SetAllowDecrease(bool allow)
		{
			adjustement.SetAllowDecrease(allow);
		}

		public void SetAllowIncrease(bool allow)
		{
			adjustement.SetAllowIncrease(allow);
		}

		private void OnValidate()
		{

		}

	}
}
