/*
 * Round counter shown as current round, separator and maximum. The separator and maximum appear
 * only when a positive maximum was set, and they are hidden for the first, preliminary round.
 */
using System;

using UnityEngine;

using Vellezo.Cent.Common.Utils;

using TMPro;

namespace Vellezo.Cent.Combat.UI.Round
{
    public class RoundDisplay : MonoBehaviour
    {
        [SerializeField] private CurrentRoundContainer currentContainer;
        [SerializeField] private TMP_Text txtSeparator;
        [SerializeField] private TMP_Text txtMax;

        private bool hasMaxRound;

        public void SetMaxRound(int maxRounds)
        {
            // A maximum of 0 or less hides the separator and maximum on later SetCurrentRound
            // calls, so this must run before SetCurrentRound.
            hasMaxRound = maxRounds > 0;
            txtMax.text = ReadableValue.NumberToString(maxRounds, false);
        }

        public void SetFirstRound()
        {
            currentContainer.SetPreliminaryRound();
            txtSeparator.gameObject.SetActive(false);
            txtMax.gameObject.SetActive(false);
        }

        public void SetCurrentRound(int round, Action roundChangedCallback)
        {
            currentContainer.SetCurrentRound(round, roundChangedCallback);
            txtSeparator.gameObject.SetActive(hasMaxRound);
            txtMax.gameObject.SetActive(hasMaxRound);
        }

        private void OnValidate()
        {
        }
    }
}
