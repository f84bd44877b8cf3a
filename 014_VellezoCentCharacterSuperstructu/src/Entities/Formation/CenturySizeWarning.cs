using System;
using System.Linq;
using Vellezo.Cent.Common.General;
using UnityEngine;
using UnityEngine.Serialization;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    // This is the party's strength thing that warns you when they're getting depleted
    
    // Warning is triggered when going below DangerTreshold, or going below any of the WarningTresholds but remaining above DangerTreshold
    // (so, WarningTresholds have to be above DangerTreshold anyway or they wouldn't ever be hit)
    public class CenturySizeWarning : ScriptableObject
    {

        [SerializeField] private int[] warningThresholds;

        [SerializeField] private int dangerThreshold;

        public event EventHandler WarningRequired;
        public event EventHandler DangerRequired;
        
        /// <summary>
        /// When you need to disregard the change of remaining men (to use in scenarios when the values have been set manually rather than as many small changes)
        /// </summary>
        /// <param name="size"></param>
        public void CheckByCurrentSize(CenturySize size)
        {
            // Danger takes priority and returns early, so a century in danger never gets a warning
            // as well.
            if (size.RemainingMen < dangerThreshold)
            {
                DangerRequired?.Invoke(this, null);
                return;
            }

            // Any size below the highest warning threshold warns, whether or not a threshold was
            // just crossed.
            if (size.RemainingMen < warningThresholds.Max())
            {
                WarningRequired?.Invoke(this, null);
            }
        }
        
        
        // Go warning only if a threshold has just been crossed
        public void CheckBySizeChange(ValueChangeEventArgs<int> change)
        {
            // Danger fires on every check while below the threshold, not only when it is first
            // crossed.
            if (change.UpdatedValue < dangerThreshold)
            {
                DangerRequired?.Invoke(this, null);
                return;
            }
            foreach (int warningThreshold in warningThresholds)
            {
                if (IsWarningWorthChange(change, warningThreshold))
                {
                    WarningRequired?.Invoke(this, null);
                    return;
                }
            }
        }
        
        // These versions can be used to display a view while at peace, rather than reacting when the change just happened
        public bool IsWarningNecessary(ValueChangeEventArgs<int> change)
        {
            // Warning and danger exclude each other, so a view shows at most one of them.
            if (IsDangerNecessary(change))
            {
                return false;
            }
            
            foreach (int warningThreshold in warningThresholds)
            {
                if (IsWarningWorthChange(change, warningThreshold))
                {
                    return true;
                }
            }

            return false;
        }
        
        public bool IsDangerNecessary(ValueChangeEventArgs<int> change)
        {
            return change.UpdatedValue < dangerThreshold;
        }

        /// <summary>
        /// Uses the effective change: with threshold 50, going from 55 to 45 warns, but 48 to 45
        /// does not.
        /// </summary>
        private bool IsWarningWorthChange(ValueChangeEventArgs<int> change, int threshold)
        {
            // The updated size is lower than the threshold AND the previous size was greater than or equal to the threshold
            return change.UpdatedValue < threshold && !(change.UpdatedValue - change.EffectiveChange < threshold);
        }

        private void OnValidate()
        {
        }
    }
}
