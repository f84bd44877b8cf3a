/*
 * Tracks the training slots left as one count and splits that count into mandatory, optional and
 * extra bands by clamping, so slots are spent from the mandatory band first and the extra band
 * last. Spending and restoring are guarded: a request beyond what is available, or beyond the
 * total, is ignored without an event. SlotsChanged fires only when the count actually moves.
 */
using System;
using Vellezo.Cent.Training;
using UnityEngine;
namespace Vellezo.Cent.Camp.Training
{
    public class TrainingSlotsPile
    {
        private int available;
        private ITrainingSlotsConfiguration maxSlots;

        public event EventHandler SlotsChanged;

        public TrainingSlotsPile(ITrainingSlotsConfiguration maxSlots)
        {
            available = maxSlots.Total;
            this.maxSlots = maxSlots;
        }

        /// <summary>
        /// Takes the available count as given, with no check against the total.
        /// </summary>
        public TrainingSlotsPile(ITrainingSlotsConfiguration maxSlots, int available)
        {
            this.available = available;
            this.maxSlots = maxSlots;
        }

        /// <summary>
        /// Example with mandatory 4, optional 2, extra 1 and total 7: at 5 available, optional is
        /// clamp(4, 0, 2) = 2, extra is 1 and mandatory is clamp(2, 0, 4) = 2; at 2 available,
        /// optional is 1 and mandatory is 0.
        /// </summary>
        public int AvailableOptional
        {
            get { return Mathf.Clamp(available - maxSlots.Extra, 0, maxSlots.Optional); }
        }

        public int AvailableExtra
        {
            get { return Mathf.Clamp(available, 0, maxSlots.Extra); }
        }

        public int AvailableMandatory
        {
            get { return Mathf.Clamp(available - maxSlots.Optional - maxSlots.Extra, 0, maxSlots.Mandatory); }
        }

        public int AvailableTotal
        {
            get { return available; }
        }

        /// <summary>
        /// Derived from the same clamps, so used optional stays 0 until the mandatory band is
        /// empty.
        /// </summary>
        public int UsedOptional
        {
            get { return maxSlots.Optional - AvailableOptional; }
        }

        public int UsedExtra
        {
            get { return maxSlots.Extra - AvailableExtra; }
        }

        public void UseSlot()
        {
            UseSlots(1);
        }

        /// <summary>
        /// Fails silently: if the amount exceeds what is available, nothing changes and no event is
        /// raised.
        /// </summary>
        public void UseSlots(int amount)
        {
            if (IsAmountAvailable(amount))
            {
                available -= amount;
                SlotsChanged?.Invoke(this, null);
            }
        }

        public void RestoreSlot()
        {
            RestoreSlots(1);
        }

        public void RestoreSlots(int amount)
        {
            if (CanRestore(amount))
            {
                available += amount;
                SlotsChanged?.Invoke(this, null);
            }
        }

        public bool IsSlotAvailable()
        {
            return IsAmountAvailable(1);
        }

        public bool IsAmountAvailable(int amount)
        {
            return available >= amount;
        }

        /// <summary>
        /// Restoring 2 with 6 of 7 available is refused outright; no partial restore happens.
        /// </summary>
        public bool CanRestore(int amount)
        {
            return available + amount <= maxSlots.Total;
        }
    }
}
