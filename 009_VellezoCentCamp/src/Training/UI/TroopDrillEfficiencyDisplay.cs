/*
 * Shows a troop drill efficiency as a readable percentage, and shows or hides a separately
 * assigned display object.
 */
using Vellezo.Cent.Common.Utils;
using UnityEngine;
using TMPro;

namespace Vellezo.Cent.Camp.Training.UI
{
    public class TroopDrillEfficiencyDisplay : MonoBehaviour
    {
        /// <summary>
        /// Show and Hide switch this transform's GameObject, which can be a child instead of this
        /// component's own object, in which case the component itself stays active.
        /// </summary>
        [SerializeField]
        [Tooltip("The tranform of this display")]
        private Transform display = null;

        [SerializeField]
        private TMP_Text txtEfficiency = null;




        public void Hide()
        {
            Activate(false);
		}

        public void Show()
        {
            Activate(true);
        }

        public void DisplayEfficiency(float efficiency)
        {
            txtEfficiency.SetText(ReadableValue.ReadablePercentage(efficiency));
        }


        private void Activate(bool active)
        {
            display.gameObject.SetActive(active);
        }

		private void OnValidate()
		{
			
		}

	}
}
