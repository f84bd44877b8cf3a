/*
 * Event data telling handlers of an action choice whether it belongs to a preliminary round; the
 * flag stays settable after construction.
 */
using System;

namespace Vellezo.Cent.Combat.UI.ActionChoice
{
    public class ActionChoiceEventArgs : EventArgs
    {
        public ActionChoiceEventArgs(bool isPreliminaryRound)
        {
            this.IsPreliminaryRound = isPreliminaryRound;
        }

        public bool IsPreliminaryRound { get; set; }
	}
}
