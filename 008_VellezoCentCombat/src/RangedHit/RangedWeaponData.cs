/*
 * Inspector-edited stats for one ranged weapon type, looked up in HitByRanged by TypeId. The whole
 * object goes to the damage roller. StrengthDivisor feeds the strength adjustment, and BypassReach
 * and BypassAccuracy feed the bypass difficulty modifiers. AntiArmor feeds both the bypass check
 * and the armor damage cap.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.RangedHit
{
    public class RangedWeaponData : ScriptableObject, IRangedWeaponData
    {
        /// <summary>
        /// Must equal the id callers pass to Hit.
        /// </summary>
        [SerializeField]
        private string typeId;
        
        [SerializeField]
        private int damageMin;
        [SerializeField]
        private int damageMax;
        [SerializeField]
        private int antiArmor;
        [SerializeField]
        [Tooltip("Simulates a weapon's Strength Divisor to calculate the damage done")]
        private int strengthDivisor;
        
        [SerializeField]
        [Tooltip("Accuracy simulated for penalizing an attempt to bypass Armor")]
        private int bypassAccuracy;        
        [SerializeField]
        [Tooltip("Reach simulated for penalizing an attempt to bypass Armor")]
        private int bypassReach;

        public string TypeId => typeId;

        public int DamageMin => damageMin;

        public int DamageMax => damageMax;

        public int AntiArmor => antiArmor;

        public int StrengthDivisor => strengthDivisor;

        public int BypassAccuracy => bypassAccuracy;

        public int BypassReach => bypassReach;

        private void OnValidate()
        {
        }
    }
}
