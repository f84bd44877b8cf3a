/*
 * Implements the shared auto-tutorial disabling hook for combat by turning off the tutorial option
 * in the inspector-assigned combat options wrapper.
 */
using Vellezo.Cent.Combat.Options;
using Vellezo.Cent.Common.Tutorial;
using UnityEngine;

namespace Vellezo.Cent.Combat.Tutorial
{
    public class AutoTutorialDisablerCombat : AutoTutorialDisabler
    {
        [SerializeField]
        private PrefCombatOptionsWrapper combatOptions = default;

        // ------------ UNITY EDITOR ------------
        private void OnValidate() { }


        protected override void DisableAutoTutorial()
        {
            combatOptions.TutorialOption.Disable();
        }
    }
}
