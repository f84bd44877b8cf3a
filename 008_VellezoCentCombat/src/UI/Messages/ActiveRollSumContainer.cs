/*
 * Holds a roll modifier and shows roll plus modifier; SetModifier must come first, otherwise the
 * modifier is 0.
 */
using UnityEngine;

using Vellezo.Cent.Common.Utils;

using TMPro;

namespace Vellezo.Cent.Combat.UI.Messages
{
    public class ActiveRollSumContainer : MonoBehaviour
    {
        [SerializeField] private TMP_Text txtSum;

        private int modifierValue;

        public void SetModifier(int modifier)
        {
            modifierValue = modifier;
        }

        public void SetRoll(int rollValue)
        {
            // For example, a modifier of 15 and a roll of 42 show 57.
            int sum = rollValue + modifierValue;
            txtSum.text = ReadableValue.NumberToString(sum, false);
        }

        private void OnValidate()
        {
        }
    }
}
