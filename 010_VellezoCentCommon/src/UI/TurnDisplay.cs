using UnityEngine;
using TMPro; //TMP_Text
using Vellezo.Cent.Common.Utils; //ReadableValue

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Behavior of a display for the turn
    /// </summary>
    public class TurnDisplay : MonoBehaviour
    {
        [SerializeField]
        private TMP_Text txtTurnCurrent;
        [SerializeField]
        private TMP_Text txtTurnMax;

        /// <summary>
        /// Sets the max number of turns
        /// </summary>
        /// <param name="turnMax">The max turn</param>
        public void InitMaxDuration(int turnMax)
        {
            // Set once at init; UpdateCurrentTurn changes only the current turn text.
            txtTurnMax.SetText(ReadableValue.NumberToString(turnMax));
        }

        /// <summary>
        /// Updates the current turn being displayed
        /// </summary>
        /// <param name="turn">The turn value to display</param>
        public void UpdateCurrentTurn(int turn)
        {
            txtTurnCurrent.SetText(ReadableValue.NumberToString(turn));
        }

        /// <summary>
        /// Hide the display
        /// </summary>
        public void Hide()
        {
            // Once hidden there is no method here to show it again.
            gameObject.SetActive(false);
        }

        #region Editor Functions

        private void OnValidate()
        {
            this.CheckNull(txtTurnCurrent, txtTurnMax);
        }

        #endregion

    }
}
