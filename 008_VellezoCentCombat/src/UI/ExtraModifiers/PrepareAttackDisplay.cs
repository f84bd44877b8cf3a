/*
 * Shows a PrepareAttackTracker's attack bonus and keeps it current. LoadTracker writes the value,
 * then subscribes so each ModifierChanged rewrites it and, for a nonzero change, fires the Launch
 * trigger. UnloadTracker reads the stored tracker, so it must follow a LoadTracker and must run
 * before another tracker is loaded.
 */
using UnityEngine;

using Vellezo.Cent.Combat.Fighters.ActionStatus;
using Vellezo.Cent.Common.Utils;

using TMPro;

namespace Vellezo.Cent.Combat.UI.ExtraModifiers
{
    public class PrepareAttackDisplay : MonoBehaviour
    {
        [SerializeField] private TMP_Text txtPrepAttackModifier;
        [SerializeField] private Animator valueChangedAnimator;

        private int launchHash = Animator.StringToHash("Launch");

        private PrepareAttackTracker prepareAttackStatus;

        public void LoadTracker(PrepareAttackTracker tracker)
        {
            prepareAttackStatus = tracker;

            // Refreshing before subscribing shows the bonus at once instead of waiting for the
            // first change.
            RefreshAttackBonus();

            prepareAttackStatus.ModifierChanged += PrepareAttackStatus_ModifierChanged;
        }

        public void UnloadTracker()
        {
            prepareAttackStatus.ModifierChanged -= PrepareAttackStatus_ModifierChanged;

            prepareAttackStatus = null;
        }

        private void PrepareAttackStatus_ModifierChanged(object sender, int change)
        {
            RefreshAttackBonus();

            if (change != 0)
            {
                valueChangedAnimator.SetTrigger(launchHash);
            }
        }

        private void RefreshAttackBonus()
        {
            txtPrepAttackModifier.text = ReadableValue.NumberToString(prepareAttackStatus.AttackBonus, true);
        }

        private void OnValidate()
        {
        }
    }
}
