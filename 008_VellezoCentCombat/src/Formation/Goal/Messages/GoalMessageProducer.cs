namespace Vellezo.Cent.Combat.Formation.Goal.Messages
{
    using Vellezo.Cent.Characters.Messages;
    using Vellezo.Cent.Localization;
    using UnityEngine;

    /// <summary>
    /// Producer of messages to show messages regarding battle goals.
    /// </summary>
    public class GoalMessageProducer : MonoBehaviour
    {
        [SerializeField]
        private GoalMessageSet messages;

        [Space]
        [SerializeField]
        private GenericAlterationComposer alterationComposer;

        /// <summary>
        /// Make a message to display the precise numbers and requirements of the goal.
        /// </summary>
        /// <param name="status">Goal status.</param>
        /// <returns>Message to display goal information.</returns>
        public string ProduceGoalMessage(BattleGoalStatus status)
        {
            var questLocalizator = new LocalizationParameterSetter(this.messages.GoalMessage);
            // The goal text shows only the minimum goal; the cohesion values go through the detail
            // panel.
            questLocalizator.SetParam("PAR1", status.MinimumGoal);
            return questLocalizator.Text;
        }

        /// <summary>
        /// Selects a context message depending on the goal result.
        /// </summary>
        /// <param name="result">Battle evaluation results.</param>
        /// <returns>Message for the result of the goal evaluation.</returns>
        public string ProduceEvaluationMessage(BattleGoalResult result)
        {
            // Order runs from best to worst; rout and disarray both also count as minimum reached,
            // so they must be tested before it.
            if (result.EnemyRouted)
            {
                return this.messages.RoutedMessage;
            }
            else if (result.EnemyDisarrayed)
            {
                return this.messages.LargeSuccessMessage;
            }
            else if (result.MinimumReached)
            {
                return this.messages.ReachedMessage;
            }
            else if (result.TotalFailure || result.PartialFailure)
            {
                return this.messages.FailureMessage;
            }
            else
            {
                UnityEngine.Debug.LogWarning("Unrecognized battle result during creation of assessment message");
                return string.Empty;
            }
        }

        /// <summary>
        /// Get Caesar Opinion evaluation message.
        /// </summary>
        /// <param name="alteration">General alteration for a character.</param>
        /// <returns>Message to show it as a piece of the battle goal evaluation.</returns>
        public string GetCaesarOpinionMessage(int alteration)
        {
            return this.alterationComposer.ComposeCaesarOpinion(alteration);
        }

        /// <summary>
        /// Get valor evaluation message.
        /// </summary>
        /// <param name="alteration">General alteration for a character.</param>
        /// <returns>Message to show it as a piece of the battle goal evaluation.</returns>
        public string GetValorMessage(int alteration)
        {
            return this.alterationComposer.ComposeValor(alteration);
        }

        private void OnValidate()
        {
        }
    }
}
