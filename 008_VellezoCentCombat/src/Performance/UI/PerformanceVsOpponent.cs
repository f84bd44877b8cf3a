/*
 * Unity component that shows one performance pair. It fills four texts: the opponent's name, the
 * readable score, the description of the given consequence, and the health damage followed by a
 * percent sign. The caller supplies the consequence matching the score, for example from
 * PerformanceResultCalculator.Consequence. Texts change only when DisplayPerformance is called
 * again.
 */
using Vellezo.Cent.Combat.Performance.PostCombat;
using Vellezo.Cent.Common.Utils;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Combat.Performance.UI
{
    public class PerformanceVsOpponent : MonoBehaviour
    {
        [SerializeField]
        protected TMP_Text txtOpponentName;

        [SerializeField]
        [Tooltip("Shows the current Performance score against this opponent")]
        protected TMP_Text txtScore;

        [SerializeField]
        [Tooltip("Contains the textual description for the current Performance score")]
        protected TMP_Text txtScoreDescription;

        [SerializeField]
        [Tooltip("The health damage inflicted to this opponent")]
        protected TMP_Text txtHealthDamage;

        public void DisplayPerformance(IndividualPerformance performance, PerformanceResultConsequence consequence)
        {
            txtOpponentName.SetText(performance.Opponent.Character.Name);
            txtScore.SetText(ReadableValue.NumberToString(performance.ReadableScore));
            txtScoreDescription.SetText(consequence.ResultDescription);
            txtHealthDamage.SetText(ReadableValue.ReadableGenericVal(performance.HealthPercentageDamage) + "%");
        }

        protected virtual void OnValidate() { }
    }
}
