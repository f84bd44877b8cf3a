/*
 * Base class that relays a slot pile's SlotsChanged as its own SlotsAssignmentChanged event, with
 * itself as sender and null arguments. Subclasses choose which manager's pile to listen to.
 */
using System;
namespace Vellezo.Cent.Camp.Training
{
    public abstract class TrainingBroadcaster
    {
        public event EventHandler SlotsAssignmentChanged;

        protected void ListenTrainingSlots(TrainingSlotsPile trainingSlots)
        {
            trainingSlots.SlotsChanged += TrainingSlots_SlotsChanged;
        }

        /// <summary>
        /// Removing the same handler method ends the subscription; removing one that was never
        /// added does nothing.
        /// </summary>
        protected void UnlistenTrainingSlots(TrainingSlotsPile trainingSlots)
        {
            trainingSlots.SlotsChanged -= TrainingSlots_SlotsChanged;
        }

        protected void TrainingSlots_SlotsChanged(object sender, EventArgs e)
        {
            SlotsAssignmentChanged?.Invoke(this, null);
        }
    }
}
