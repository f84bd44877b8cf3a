/*
 * Settings asset for the trick: the stance the attacker regains on success, and the two divisors
 * ActionSupportTrick uses to turn attribute sums and combat skills into the attack modifier.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Support.Data
{
    public class ActionSupportDataTrick : ActionSupportData, IActionSupportDataTrick
    {
        [SerializeField]
        [Tooltip("Stance recovered by the attacker in case of success")]
        private int stanceRecovered;

        [Header("Divisors")]
        [SerializeField]
        [Tooltip("The fighters' relevant Attributes (INT+AWA) sum is divided by this value to determine the Attack modifier")]
        private int attributesDivisor;

        /// <summary>
        /// Both divisors are used in integer division, so a zero in either makes the trick modifier
        /// throw.
        /// </summary>
        [SerializeField]
        [Tooltip("The fighters' Attack and Defense skills are divided by this value to determine the Attack modifier")]
        private int combatSkillDivisor;

        public int StanceRecovered => stanceRecovered;
        public int AttributesDivisor => attributesDivisor;
        public int CombatSkillDivisor => combatSkillDivisor;

        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
