/*
 * Shows an action's opening: its title, one headline per modifier, and the loss divisors when
 * present. CloseOpeningOutput empties all three. Display calls with no close in between add to the
 * headlines already shown.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Output;
using Vellezo.Cent.Combat.UI.ActionChoice;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.UI
{
    public class OpeningOutputDisplay : MonoBehaviour
    {
        [SerializeField] private TMP_Text txtActionName = null;
        [SerializeField, Tooltip("Contains the headlines of the modifiers of this action")] private ModifierHeadlineDisplaySet modifierHeadlinesContainer = null;
        [SerializeField, Tooltip("Displays the divisors of the losses of the attacker, if applicable")] private StanceLossDivisorsDisplay lossDivisorsDisplay = null;
        
        public void DisplayOpeningOutput(ActionOpeningOutput actionOpening)
        {
            txtActionName.text = actionOpening.ActionTitle;
            foreach (var modifier in actionOpening.Modifiers)
            {
                modifierHeadlinesContainer.AddModifier(modifier);
            }
            // With no divisor, the divisors display is left as it was, so it only stays empty if a
            // close has reset it.
            if (actionOpening.LossDivisor != null)
            {
                lossDivisorsDisplay.ProcessDivisorInfo(actionOpening.LossDivisor);
            }
        }

        public void CloseOpeningOutput()
        {
            Clear();
        }

        private void Clear()
        {
            txtActionName.text = string.Empty;

            modifierHeadlinesContainer.ClearModifiers();
            lossDivisorsDisplay.Reset();
        }

        private void OnValidate()
        {
        }
    }
}
