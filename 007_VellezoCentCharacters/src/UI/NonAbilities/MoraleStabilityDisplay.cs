/*
 * Writes a stability value and its effect on morale into two labels. The effect is formatted with
 * the extra true argument, as Impetus is in MoraleDisplay. OnValidate checks both labels.
 */
using Vellezo.Cent.Common.Utils;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Characters.UI.NonAbilities
{
    public class MoraleStabilityDisplay : MonoBehaviour
    {
        [SerializeField] private TMP_Text txtStability;

        [SerializeField] private TMP_Text txtEffectOnMorale;

        public void DisplayStability(int stability, int effectOnMorale)
        {
            txtStability.SetText(ReadableValue.NumberToString(stability));
            txtEffectOnMorale.SetText(ReadableValue.NumberToString(effectOnMorale, true));
        }

        private void OnValidate()
        {
            txtStability.ThrowExceptionIfNull();
            txtEffectOnMorale.ThrowExceptionIfNull();
        }
    }
}
