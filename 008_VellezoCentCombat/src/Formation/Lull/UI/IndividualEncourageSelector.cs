/*
 * One row in the individual-encouragement popup. It shows a candidate's name, current morale,
 * impetus and whether encouragement was already used, and its button raises Selected with that
 * candidate. A candidate already encouraged gets a non-interactable button and so can never be
 * selected from this row.
 */
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.Formation.Lull.UI
{
    public class IndividualEncourageSelector : MonoBehaviour
    {
        [SerializeField]
        private TMP_Text txtName;
        [SerializeField]
        private TMP_Text txtCurrentMorale;
        [SerializeField]
        private TMP_Text txtImpetus;
        [SerializeField]
        private TMP_Text txtUsed;

        [SerializeField, Space(10)]
        private Button btnEncourage;

        [SerializeField, Space(10)]
        private LocalizableText used;
        [SerializeField]
        private LocalizableText notUsed;

        /// <summary>
        /// This holds the record from the last LoadRecord call; it is what Selected reports.
        /// </summary>
        private IndividualEncouragementMark currentRecord;

        public event EventHandler<IndividualEncouragementMark> Selected;

        public void LoadRecord(IndividualEncouragementMark record)
        {
            currentRecord = record;

            txtName.SetText(currentRecord.CharName, true);
            // Morale and impetus are formatted with different second arguments to NumberToString.
            txtCurrentMorale.SetText(ReadableValue.NumberToString(currentRecord.CurrentMorale, false), true);
            txtImpetus.SetText(ReadableValue.NumberToString(currentRecord.Impetus, true), true);

            // Picks between the two localized labels based on IsAlreadyEncouraged.
            var locText = currentRecord.IsAlreadyEncouraged ? used : notUsed;
            txtUsed.SetText(locText.GetLocalizedText(), true);

            btnEncourage.interactable = !currentRecord.IsAlreadyEncouraged;

            // The listener is added on every call and never removed; the selection group loads
            // each freshly instantiated selector exactly once.
            btnEncourage.onClick.AddListener(Selection);
        }

        private void Selection()
        {
            Selected?.Invoke(this, currentRecord);
        }

        private void OnValidate()
        {

        }
    }
}
