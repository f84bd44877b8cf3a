/*
 * Fills one opponent element of the post-combat screen from a PerformanceResult. It sets the base
 * class's opponent name, score, description and health texts, plus impetus, valor and formation
 * damage.
 */
using Vellezo.Cent.Combat.Performance.UI;
using Vellezo.Cent.Common.Utils;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Combat.Performance.PostCombat.UI
{
    public class PerformanceVsOpponentResult : PerformanceVsOpponent
    {
        [SerializeField] 
        private TMP_Text txtImpetus;

        [SerializeField]
        private TMP_Text txtValor;

        [SerializeField]
        private TMP_Text txtFormationDamage;

        [SerializeField]
        private Transform pnlValor;

        [SerializeField]
        private Transform formationDamageContainer;

        public void DisplayPerformance(PerformanceResult result, bool isFromFormation, bool isPlayerOrPerson)
        {
            txtOpponentName.SetText(result.Opponent.Character.Name);
            txtScore.SetText(ReadableValue.NumberToString(result.ReadableScore));
            txtScoreDescription.SetText(result.Description);

            txtHealthDamage.SetText(ReadableValue.ReadableGenericVal(result.HealthPercentageDamage) + "%");
            txtImpetus.SetText(ReadableValue.NumberToString(result.Impetus));
            // Valor shows only for the player or century people; otherwise its panel is
            // deactivated. Nothing here turns the panel back on, so the method expects a newly
            // instantiated element, which is how PostCombatFighterDisplay supplies it.
            if (isPlayerOrPerson)
            {
                txtValor.SetText(ReadableValue.NumberToString(result.Valor));
            }
            else
            {
                pnlValor.gameObject.SetActive(false);
            }

            // Formation damage shows only in formation combat; outside it the whole container is
            // hidden.
            if (isFromFormation)
            {
                txtFormationDamage.SetText(ReadableValue.NumberToString(result.FormationDamageInflicted, false));
            }
            else
            {
                formationDamageContainer.gameObject.SetActive(false);
            }
        }

        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
