/*
 * Holds one roll message's texts: the title, the modifier, the active and antagonist roll values,
 * and a sum container that adds the modifier to the active roll. RollAnimatedValuesFiller drives
 * the roll values frame by frame and swaps in showOnPause while time is stopped.
 */
using UnityEngine;

using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Common.Utils;

using TMPro;

namespace Vellezo.Cent.Combat.UI.Messages
{
    public class QuickRollMessage : MonoBehaviour
    {
        [SerializeField] private TMP_Text txtTitle;
        [SerializeField] private TMP_Text txtModifier;
        [SerializeField] private ActiveRollSumContainer sumContainer;
        [SerializeField] private TMP_Text txtActiveRoll;
        [SerializeField] private TMP_Text txtAntagonistRoll;

        /// <summary>
        /// Written over a roll value while Time.timeScale is 0, replacing the random number shown
        /// there.
        /// </summary>
        [SerializeField, Tooltip("Text to show on the roll when combat is paused")] private string showOnPause;

        public void SetTitle(string title)
        {
            txtTitle.text = title;
        }

        public void SetModifier(int modifier)
        {
            txtModifier.text = ReadableValue.NumberToString(modifier, true);
            // The modifier is also stored in the sum container, which SetActiveTotal later adds to
            // the roll.
            sumContainer.SetModifier(modifier);
        }

        public void SetActiveRoll(int value)
        {
            txtActiveRoll.text = ReadableValue.NumberToString(value, false);
        }

        public void SetActiveTotal(int activeRoll)
        {
            sumContainer.SetRoll(activeRoll);
        }

        public void SetAntagonistRoll(int value)
        {
            txtAntagonistRoll.text = ReadableValue.NumberToString(value, false);
        }

        public void PauseActiveRoll()
        {
            txtActiveRoll.text = showOnPause;
        }
        public void PauseAntagonistRoll()
        {
            txtAntagonistRoll.text = showOnPause;
        }

        private void OnValidate()
        {
        }
    }
}
