/*
 * Carries the requested side and the newly instantiated view from the launcher to whoever handles
 * DetailsOpened.
 */
using System;

namespace Vellezo.Cent.Combat.Formation.Battalions.Details
{
    public class BattalionDetailsOpenedEventArgs : EventArgs
    {

        public BattalionDetailsOpenedEventArgs(bool isPlayer, IBattalionDetailsView view)
        {
            this.isPlayer = isPlayer;
            View = view;
        }

        public bool isPlayer { get; private set; }
        public IBattalionDetailsView View { get; private set; }
    }
}
