/*
 * Groups a battalion's four special orders so they can be queried and driven together. The
 * constructor places them in one list and subscribes to each order's UsesDepleted, forwarding the
 * event outward. Commitment checks and usage counting look only at active orders, and
 * DeactivateAll switches every active order off before raising FullyDeactivated.
 */
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.Combat.Formation.Engagement.Special
{
    public class SpecialOrdersRegister
    {
        public event EventHandler FullyDeactivated;
        public event EventHandler<UseDepletedEventArgs> UsesDepleted;

        private SpecialOrderPivot soPivot;
        private SpecialOrderShieldPush soShieldPush;
        private SpecialOrderFury soFury;
        private SpecialOrderExtraMomentum soExtraMomentum;
        /// <summary>
        /// Holds the same four instances as the typed fields, so the aggregate queries and the
        /// typed accessors act on the same objects.
        /// </summary>
        private List<SpecialOrder> basicOrders;

        public SpecialOrdersRegister(SpecialOrderShieldPush soShieldPush,
            SpecialOrderPivot soPivot, SpecialOrderFury soFury, SpecialOrderExtraMomentum soExtraMomentum)
        { 
            basicOrders = new List<SpecialOrder>();
            this.soShieldPush = soShieldPush;
            this.soPivot = soPivot;
            this.soFury = soFury;
            this.soExtraMomentum = soExtraMomentum;
            basicOrders.Add(this.soShieldPush);
            basicOrders.Add(this.soPivot);
            basicOrders.Add(this.soFury);
            basicOrders.Add(this.soExtraMomentum);
            foreach (SpecialOrder o in basicOrders) { o.UsesDepleted += BasicOrder_UsesDepleted; }
        }

        public SpecialOrderShieldPush SpecialOrderShieldPush => soShieldPush;

        public SpecialOrderPivot SpecialOrderPivot => soPivot;

        public SpecialOrderFury SpecialOrderFury => soFury;

        public SpecialOrderExtraMomentum SpecialOrderExtraMomentum => soExtraMomentum;

        public bool IsCommitmentAllowed(ICommitment commitment)
        {
            // Inactive orders never restrict anything. A commitment is rejected only if some
            // active order forbids it, and with no order active the result is true.
            return basicOrders.All(o => !o.IsActive || o.IsCommitmentAllowed(commitment));
        }

        public bool IsOpponentCommitmentAllowed(ICommitment opponentCommitment)
        {
            // Same rule as IsCommitmentAllowed, but checked against each active order's forbidden
            // opponent list.
            return basicOrders.All(o => !o.IsActive || o.IsCommitmentOpponentAllowed(opponentCommitment));
        }

        public void RegisterUsage()
        {
            // Only active orders use up a use, so an order's count grows only for the turns in
            // which it was active.
            foreach(SpecialOrder o in basicOrders.Where(o => o.IsActive)) { o.RegisterUsage(); }
        }

        public void DeactivateAll()
        {
            if (soShieldPush.IsActive) { soShieldPush.Deactivate(); }
            // Pivot has no Deactivate method, so ClearPivot is used, which also removes the chosen
            // character.
            if (soPivot.IsActive) { soPivot.ClearPivot(); }
            if (soFury.IsActive) { soFury.Deactivate(); }
            if (soExtraMomentum.IsActive) { soExtraMomentum.Deactivate(); }
            // Raised even if no order was active.
            FullyDeactivated?.Invoke(this, null);
        }

        private void BasicOrder_UsesDepleted(object sender, UseDepletedEventArgs e)
        {
            // Passes on the original sender, so subscribers receive the depleted order itself
            // rather than the register.
            UsesDepleted?.Invoke(sender, e);
        }
    }
}
