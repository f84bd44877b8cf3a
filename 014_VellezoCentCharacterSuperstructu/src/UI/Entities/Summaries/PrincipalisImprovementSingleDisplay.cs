/*
 * Shows one limited improvement: its ability name, the number of improvements gained out of the
 * maximum, and a slider for progress toward the next improvement.
 */
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries
{
    public class PrincipalisImprovementSingleDisplay : MonoBehaviour
    {
        [SerializeField] private TMP_Text txtAbility;
        [SerializeField] private TMP_Text txtImprovementsGained;
        [SerializeField] private TMP_Text txtImprovementsMax;
        [SerializeField] private Slider sldProgression;

        public void Publish(OverviewSingleImprovement improvementStatus)
        {
            txtAbility.SetText(improvementStatus.AbilityName);
            txtImprovementsGained.SetText(ReadableValue.NumberToString(improvementStatus.ImprovementsGained));
            txtImprovementsMax.SetText(ReadableValue.NumberToString(improvementStatus.MaxImprovements));

            // maxValue is set before value because the slider clamps value to its range; with an
            // old max of 10, setting progress 40 first would be cut to 10 before the max rose to
            // 50.
            sldProgression.maxValue = improvementStatus.TotalProgressionForImprovement;
            sldProgression.value = improvementStatus.CurrentProgression;
        }

        private void OnValidate()
        {
            
        }
    }
}
