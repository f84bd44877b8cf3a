/*
 * Computes a strength damage bonus and a final damage value that never falls below a configured
 * minimum.
 */
using UnityEngine;

namespace Vellezo.Cent.Characters.Attributes {
	public class StrengthDamageCalculator : ScriptableObject, IStrengthDamageCalculator {
        [Header("Constraints")]
        [SerializeField, Tooltip("Minimum possible damage after applying strength")] private int minDamage;

        public int GetStrengthDamage(int strengthValue, int weaponDivisor) {
            // Strength above 50 adds and below 50 subtracts, and integer division truncates toward
            // zero: strength 75 with divisor 10 gives 2 and strength 43 gives 0. A divisor of 0
            // throws DivideByZeroException.
            return (strengthValue - 50) / weaponDivisor;
        }
        
        public int GetDamage(int strengthValue, int weaponDivisor, int baseDamage) {
            var strDamage = GetStrengthDamage(strengthValue, weaponDivisor);
            // Example: base 3, bonus -5 and minDamage 1 give 1.
            return Mathf.Max(baseDamage + strDamage, minDamage);
		}
	}
}
