/*
 * Keeps a fighter's current Attitude and whether it was switched since the fighter's last
 * completed action. At the end of each action it records the id then in effect and clears the
 * change flag, and ChangeAttitude compares against that record.
 */
using Vellezo.Cent.Combat.Fighters;
using System;

namespace Vellezo.Cent.Combat.Attitudes
{
    public class AttitudeTracker
    {
        private IAttitude attitude;
        private bool hasChangedAfterFirstAction;
        private string idAttitudeLastAction;

        public AttitudeTracker(IFighter fighter, IAttitude defaultAttitude)
        {
            fighter.ActionEnded += new EventHandler(Fighter_ActionEnded);

            attitude = defaultAttitude;
            hasChangedAfterFirstAction = false;
            idAttitudeLastAction = string.Empty;
        }

        public event EventHandler AttitudeChanged;

        public IAttitude Attitude => attitude;

        public bool HasChangedAfterFirstAction => hasChangedAfterFirstAction;

        /// <summary>
        /// Change the Fighter's Attitude
        /// </summary>
        /// <param name="newAttitude">The new Attitude</param>
        /// <param name="isFirstAction">If true means that the Attitude is changed as a free action</param>
        public void ChangeAttitude(IAttitude newAttitude, bool isFirstAction)
        {
            // A matching id means no change: nothing is set and AttitudeChanged is not raised.
            if (newAttitude.AttitudeId != attitude.AttitudeId)
            {
                attitude = newAttitude;

                // Example: A was in effect at the last action end; a paid switch to B sets the
                // flag, and switching back to A clears it. A free first-action change never sets
                // it, and because the record starts empty, the first paid change to any non-empty
                // id does.
                hasChangedAfterFirstAction = (!isFirstAction) && idAttitudeLastAction != newAttitude.AttitudeId;
                AttitudeChanged?.Invoke(this, null);
            }
        }

        private void Fighter_ActionEnded(object sender, EventArgs e)
        {
            idAttitudeLastAction = attitude.AttitudeId;
            hasChangedAfterFirstAction = false;
        }
    }
}
