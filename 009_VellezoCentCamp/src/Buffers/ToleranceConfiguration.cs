/*
 * Unity asset that holds the ability-drop tolerance edited in the inspector and exposes it
 * read-only through IToleranceConfiguration.
 */
using UnityEngine;

namespace Vellezo.Cent.Camp.Buffers {
    public class ToleranceConfiguration : ScriptableObject, IToleranceConfiguration {

        /// <summary>
        /// ChangeToleranceAbility returns 0 for a negative change at or above this value and
        /// subtracts the value from any change below it.
        /// </summary>
        [SerializeField]
        [Tooltip("If the overall xp change for an Ability during a turn is negative, " +
            "it is normalized to 0 as long as it is no worse than this value")]
        private int abilityDropTolerance;

        public int AbilityDropTolerance {
            get {
                return abilityDropTolerance;
            }
        }

        private void OnValidate() {
        }
    }
}
