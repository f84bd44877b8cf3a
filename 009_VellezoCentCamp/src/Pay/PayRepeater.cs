using System;

namespace Vellezo.Cent.Camp.Pay
{
    /// <summary>
    /// Repeats regular payments.
    /// </summary>
    public class PayRepeater
    {
        /// <summary>
        /// On received pay.
        /// </summary>
        public event EventHandler<int> PayReceived;

        /// <summary>
        /// Creates new regular wager.
        /// </summary>
        /// <param name="regularPay">Regular pay to subscribe to</param>
        public PayRepeater(RegularPay regularPay)
        {
            regularPay.PayMade += RegularPay_PayMade;
        }

        private void RegularPay_PayMade(object sender, int pay)
        {
            // Pay is passed on with this repeater as sender, so subscribers do not need a
            // reference to RegularPay.
            this.PayReceived?.Invoke(this, pay);
        }
    }
}
