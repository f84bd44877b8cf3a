/*
 * Keeps the last two remaining-men values so warning and danger can be judged later rather than
 * inside the change event, passing their difference to CenturySizeWarning.
 */
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public class CenturySizePeaceTracker
    {
        private CenturySizeWarning warningSystem;

        private int previousRemaining;
        private int currentRemaining;
        
        public CenturySizePeaceTracker(CenturySizeWarning warningSystem, int remainingMen)
        {
            this.warningSystem = warningSystem;

            currentRemaining = remainingMen;
            previousRemaining = remainingMen;
        }

        public void UpdateRemaining(int remainingMen)
        {
            // Each update shifts the current value into previous; two updates with the same value
            // leave a difference of 0.
            previousRemaining = currentRemaining;
            currentRemaining = remainingMen;
        }

        public bool GetIsWarning()
        {
            // The difference serves as both the requested and the applied change; from 30 to 25
            // the args are -5, -5 and 25.
            int diff = currentRemaining - previousRemaining;
            return warningSystem.IsWarningNecessary(new ValueChangeEventArgs<int>(diff, diff, currentRemaining));
        }
        
        public bool GetIsDanger()
        {
            int diff = currentRemaining - previousRemaining;
            return warningSystem.IsDangerNecessary(new ValueChangeEventArgs<int>(diff, diff, currentRemaining));
        }
    }
}
