/*
 * A Unity asset that holds three tunable integers for how armor damage protection reacts to the
 * gap between anti-armor (AA) and anti-armor resistance (AAR). It exposes them read-only through
 * IArmorProtectionConfiguration, and nothing here applies them.
 */
using UnityEngine;

namespace Vellezo.Cent.Items.Armors.General
{
    public class ArmorProtectionConfiguration : ScriptableObject, IArmorProtectionConfiguration
    {
        [SerializeField, Tooltip("Damage Protection reduction for each point of difference between AA and AAR (if AA is superior)")]
        private int damageProtectionReduction;
        /// <summary>
        /// Going by the tooltip, a value of 5 with AAR ahead of AA by 12 gives two full intervals,
        /// so +2.
        /// </summary>
        [SerializeField, Tooltip("For each interval of this value that AAR is superior to AA, Damage Protection is increased by 1")]
        private int damageProtectionStepIncrease;
        [SerializeField] private int minDamageProtection;



        public int DamageProtectionReduction => damageProtectionReduction;

        public int DamageProtectionStepIncrease => damageProtectionStepIncrease;

        public int MinDamageProtection => minDamageProtection;

        private void OnValidate()
        {
        }
    }
}
