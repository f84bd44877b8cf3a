using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.General;
using System;
using System.Collections;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Building {

	public class ProductionDisplay : MonoBehaviour {

		[SerializeField, Tooltip("Control representing the current production")]
		private DepictedProgressionControl ctrProduction;
		[SerializeField, Tooltip("Control representing the minimum production that will be performed with the current selection")]
		private DepictedProgressionControl ctrNextTurnMin;
		[SerializeField, Tooltip("Control representing the maximum production that will be performed with the current selection")]
		private DepictedProgressionControl ctrNextTurnMax;

		[Space]
		[SerializeField, Tooltip("Canvas Group used to show/hide immediately the image related to the max production for next turn")]
		private CanvasGroup cgTurnMax;

		[Space]
		[SerializeField]
		private SharedFloat fillDuration;

		private int productionTarget;

		public event EventHandler DepictionCompleted;

		/// <summary>
		/// Define the interval of the three production controls.
		/// </summary>
		/// <param name="productionTarget">The total necessary production</param>
		public void InitProductionTarget(int productionTarget) {
			this.productionTarget = productionTarget;
			ctrProduction.InitInterval(0, productionTarget);
			ctrNextTurnMin.InitInterval(0, productionTarget);
			ctrNextTurnMax.InitInterval(0, productionTarget);
		}

		/// <summary>
		/// Update the production controls to take into
		/// consideration the transition between the current state and the state
		/// the next turn.
		/// </summary>
		/// <param name="currentProduction">Current total of production</param>
		/// <param name="nextTurnProduction">Minimum and maximum production of the next turn</param>
		public void DisplayProduction(int currentProduction, MinMaxInt nextTurnProduction) {
			StopAllCoroutines();
			StartCoroutine(DepictProduction(currentProduction, nextTurnProduction));
		}

		private IEnumerator DepictProduction(int currentProduction, MinMaxInt nextTurnProduction) {

			// depict current values

			yield return StartCoroutine(ctrProduction.DepictCurrentValue(currentProduction));

			// Depict minimum production next turn

			CanvasGroupManipulator.Hide(cgTurnMax);
			ctrNextTurnMin.InstantSetValue(currentProduction);
			var sumNextTurnProductionMin = currentProduction + nextTurnProduction.Min;
			yield return StartCoroutine(ctrNextTurnMin.DepictCurrentValue(sumNextTurnProductionMin));

			// Depict maximum production next turn

			ctrNextTurnMax.InstantSetValue(sumNextTurnProductionMin);
			CanvasGroupManipulator.Show(cgTurnMax);
			yield return StartCoroutine(ctrNextTurnMax.DepictCurrentValue(currentProduction + nextTurnProduction.Max));

			DepictionCompleted?.Invoke(this, null);
		}

		private void OnValidate() {
#if UNITY_EDITOR
			if (!ctrProduction) {
				Debug.LogWarning("The field is not set: Ctr Production");
			}
			if (!ctrNextTurnMin) {
				Debug.LogWarning("The field is not set: Ctr Next Turn Min");
			}
			if (!ctrNextTurnMax) {
				Debug.LogWarning("The field is not set: Ctr Next Turn Max");
			}
			if (!cgTurnMax) {
				Debug.LogWarning("The field is not set: Cg Turn Max");
			}
			if (!fillDuration) {
				Debug.LogWarning("The field is not set: Fill Duration");
			}
#endif
		}

	}

}
