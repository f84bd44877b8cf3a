/*
 * Tells listeners whether the initiative step about to be selected is act-in-advance or normal.
 */
using System;

namespace Vellezo.Cent.Combat.Formation.Throws
{
    public class InitiativeSelectionEventArgs : EventArgs
    {
        public InitiativeSelectionEventArgs(bool isActInAdvance)
        {
            IsActInAdvance = isActInAdvance;
        }

        public bool IsActInAdvance
        {
            get;
            private set;
        }
    }
}
