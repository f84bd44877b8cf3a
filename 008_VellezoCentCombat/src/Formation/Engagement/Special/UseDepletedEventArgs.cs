/*
 * Event data for SpecialOrder.UsesDepleted, carrying the id of the order that ran out of uses.
 */
using System;

namespace Vellezo.Cent.Combat.Formation.Engagement.Special
{
    public class UseDepletedEventArgs : EventArgs
    {
        public UseDepletedEventArgs(string specialOrderId)
        {
            SpecialOrderId = specialOrderId;
        }

        public string SpecialOrderId { get; private set; }
    }
}
