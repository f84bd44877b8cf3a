/*
 * Passive view with three text fields that callers set independently: a title, a stress number,
 * and an efficiency shown through ReadablePercentage.
 */
using Vellezo.Cent.Common.Utils;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.Stress.UI
{
    public class TrainingEfficiencyDisplay : MonoBehaviour
    {
        [SerializeField] private TMP_Text txtTitle;
        [SerializeField] private TMP_Text txtTrainingEfficiency;
        [SerializeField] private TMP_Text txtStress;

        public void SetTitle(string title)
        {
            txtTitle.SetText(title);
        }

        public void SetStress(int stress)
        {
            txtStress.SetText(stress.NumberToString());
        }

        /// <summary>
        /// Receives a value such as StressCalculator.TrainingEfficiency's result and passes it
        /// unchanged to ReadablePercentage.
        /// </summary>
        public void SetTrainingEfficiency(float efficiency)
        {
            this.txtTrainingEfficiency.SetText(ReadableValue.ReadablePercentage(efficiency));
        }

        // Called automatically in the editor when any change is detected
        private void OnValidate()
        {
        }
    }
}
