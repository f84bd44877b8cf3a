/*
 * Mirrors a DefensiveFocusTracker's defense modifier as text. LoadTracker shows the current value
 * and subscribes to ModifierChanged, each change refreshes the text and may play the Launch
 * animation, and UnloadTracker detaches. Load and unload must alternate, because loading twice
 * leaves the first tracker's handler attached.
 */
using UnityEngine;

using Vellezo.Cent.Combat.Fighters.ActionStatus;
using Vellezo.Cent.Common.Utils;

using TMPro;

namespace Vellezo.Cent.Combat.UI.ExtraModifiers
{
    public class DefensiveFocusDisplay : MonoBehaviour
    {
        [SerializeField] private TMP_Text txtDefFocusModifier;
        [SerializeField] private Animator valueChangedAnimator;

        /// <summary>
        /// The trigger hash is computed once, so SetTrigger avoids a string lookup on every change.
        /// </summary>
        private int launchHash = Animator.StringToHash("Launch");

        private DefensiveFocusTracker defensiveFocusStatus;

        public void LoadTracker(DefensiveFocusTracker tracker)
        {
            defensiveFocusStatus = tracker;

            RefreshDefensiveBonus();

            defensiveFocusStatus.ModifierChanged += DefensiveFocusStatus_ModifierChanged;
        }

        public void UnloadTracker()
        {
            defensiveFocusStatus.ModifierChanged -= DefensiveFocusStatus_ModifierChanged;

            defensiveFocusStatus = null;
        }

        private void DefensiveFocusStatus_ModifierChanged(object sender, int change)
        {
            RefreshDefensiveBonus();

            // A zero change still refreshes the text but plays no animation.
            if (change != 0)
            {
                valueChangedAnimator.SetTrigger(launchHash);
            }
        }

        private void RefreshDefensiveBonus()
        {
            txtDefFocusModifier.text = ReadableValue.NumberToString(defensiveFocusStatus.DefenseModifier, true);
        }

        private void OnValidate()
        {
        }
    }
}
