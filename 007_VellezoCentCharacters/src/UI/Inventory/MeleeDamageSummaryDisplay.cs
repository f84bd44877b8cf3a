/*
 * Writes a MeleeDamageSummary into two texts: the base damage through
 * ReadableValue.DamageInterval, and the strength damage modifier through NumberToString with its
 * second argument set to true.
 */
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Common.Utils;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Characters.UI.Inventory
{
    public class MeleeDamageSummaryDisplay : MonoBehaviour
    {
        [SerializeField] private TMP_Text txtBaseDamage = default;
        [SerializeField] private TMP_Text txtStrengthDamageModifier = default;


        public void PublishSummary(MeleeDamageSummary summary)
        {
            txtBaseDamage.SetText(ReadableValue.DamageInterval(summary.BaseDamage));
            txtStrengthDamageModifier.SetText(ReadableValue.NumberToString(summary.StrengthDamageModifier, true));
        }

        
        private void OnValidate()
        {
        }
    }
}
