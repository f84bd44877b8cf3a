/*
 * Shows how many improvements are done as text, and progress toward the next improvement on a
 * slider.
 */
using Vellezo.Cent.Common.Utils;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Camp.Training.UI
{
    public class EducationDisplay : MonoBehaviour
    {
        [SerializeField]
        TMP_Text txtNextImprovement;
        [SerializeField]
        Slider sldProgression;
        
        public void DisplayEducation(int currentProgress, int requirementForNextImprovement, int improvementsDone)
        {
            string improveCountText = ReadableValue.NumberToString(improvementsDone, false);
            txtNextImprovement.SetText(improveCountText);

            // maxValue is set before value because a Unity slider clamps value to its current
            // range.
            sldProgression.maxValue = requirementForNextImprovement;
            sldProgression.value = currentProgress;
        }

        void OnValidate()
        {
        }
    }
}
