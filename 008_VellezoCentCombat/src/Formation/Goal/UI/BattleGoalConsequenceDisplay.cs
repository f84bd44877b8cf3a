namespace Vellezo.Cent.Combat.Formation.Goal.UI
{
    using Vellezo.Cent.Combat.Formation.Goal.Messages;
    using Vellezo.Cent.Common.UI.Utils;
    using Vellezo.Cent.Localization;
    using TMPro;
    using UnityEngine;

    /// <summary>
    /// Display for the consequence of a battle's goal on the end of battle assessment.
    /// </summary>
    public class BattleGoalConsequenceDisplay : MonoBehaviour
    {
        [SerializeField]
        private TMP_Text txtEvaluationMessage;

        [SerializeField]
        private TMP_Text txtCaesarOpinion;

        [SerializeField]
        private TMP_Text txtValor;

        [Space]
        [SerializeField]
        private GoalMessageProducer messageProducer;

        /// <summary>
        /// Display result of a battle's goal evaluation.
        /// </summary>
        /// <param name="result">Goal evaluation.</param>
        /// <param name="alterationCaesarOpinion">Alteration in the Caesar opinion the player's character has.</param>
        /// <param name="alterationValor">Alteration in the player's characters's valor.</param>
        public void DisplayResult(BattleGoalResult result, int alterationCaesarOpinion, int alterationValor)
        {
            // The evaluation message is always set; the two alteration lines may be disabled
            // instead.
            this.txtEvaluationMessage.SetText(this.messageProducer.ProduceEvaluationMessage(result));

            string coMessage = this.messageProducer.GetCaesarOpinionMessage(alterationCaesarOpinion);
            // DisableOrSetText hides the field or fills it, depending on the composed message, so
            // a zero change can leave no stale text.
            UIUtils.DisableOrSetText(this.txtCaesarOpinion, coMessage);

            string valorMessage = this.messageProducer.GetValorMessage(alterationValor);
            UIUtils.DisableOrSetText(this.txtValor, valorMessage);
        }

        private void OnValidate()
        {
        }
    }
}
