/*
 * Accumulates an integer total through AddPending until ResetPending sets it back to zero. A
 * negative amount lowers the total.
 */
namespace Vellezo.Cent.Common.General
{
    public class DeferredAmount
    {
        public int PendingAmount { get { return pendingAmount; } }


        public DeferredAmount()
        {
            ResetPending();
        }


        public void AddPending(int amount)
        {
            pendingAmount += amount;
        }


        public void ResetPending()
        {
            pendingAmount = 0;
        }


        private int pendingAmount;
    }
}
