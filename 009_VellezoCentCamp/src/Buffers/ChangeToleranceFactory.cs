/*
 * Unity asset that holds a serialized ToleranceConfiguration and builds a new
 * ChangeToleranceAbility on it for each call to MakeAbilityDropTolerance.
 */
using UnityEngine;

namespace Vellezo.Cent.Camp.Buffers {
    public class ChangeToleranceFactory : ScriptableObject {

        [SerializeField]
        private ToleranceConfiguration abilityToleranceSettings;

        public IChangeTolerance MakeAbilityDropTolerance() {
            return new ChangeToleranceAbility( abilityToleranceSettings );
        }

        private void OnValidate() {
        }
    }
}
