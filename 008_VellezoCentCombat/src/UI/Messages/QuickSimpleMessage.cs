/*
 * Shows a one-line outcome message with a success or failure icon chosen from the outcome type.
 */
using UnityEngine;
using UnityEngine.UI;

using Vellezo.Cent.Combat.Actions.Outcome.Output.Messages;

using TMPro;

namespace Vellezo.Cent.Combat.UI.Messages
{
    public class QuickSimpleMessage : MonoBehaviour
    {
        [SerializeField, Tooltip("Icon shown in case the outcome was a success")] private Image imgSuccess;
        [SerializeField, Tooltip("Icon shown in case the outcome was a failure")] private Image imgFailure;
        [SerializeField] private TMP_Text txtMessage;

        public void SetSimpleMsg(string message, OutcomeMessageType outcomeType)
        {
            txtMessage.text = message;
            DetermineOutcomeIcon(outcomeType);
        }

        /// <summary>
        /// Each icon is set explicitly on every call; any type other than Success or Failure leaves
        /// both icons hidden.
        /// </summary>
        private void DetermineOutcomeIcon(OutcomeMessageType outcomeType)
        {
            imgSuccess.gameObject.SetActive(outcomeType == OutcomeMessageType.Success);
            imgFailure.gameObject.SetActive(outcomeType == OutcomeMessageType.Failure);
        }

        private void OnValidate()
        {
        }
    }
}
