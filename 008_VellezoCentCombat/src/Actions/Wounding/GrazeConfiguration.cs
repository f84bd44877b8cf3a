/*
 * Serialized graze values read through IGrazeConfiguration, with the requirement and the Stance
 * divisor used by GrazeResult.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Wounding
{
    public class GrazeConfiguration : ScriptableObject, IGrazeConfiguration
    {
        [SerializeField]
        [Tooltip("If the Attack modifier is lower than this (minus the Defender's Stance/divisor), the target is just Grazed")]
        private int attackModifierRequirement;

        [SerializeField]
        [Tooltip("The defender's Stance is divided by this value to calculate whether the attack was a Graze or not")]
        private int grazedStanceDivisor;
        
        [SerializeField]
        private int grazedDamageDivisor;

        public int AttackModifierRequirement => attackModifierRequirement;
        public int GrazedStanceDivisor => grazedStanceDivisor;
        public int GrazedDamageDivisor => grazedDamageDivisor;

        private void OnValidate()
        {
        }
    }
}
