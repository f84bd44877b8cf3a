/*
 * Event data that tells depiction listeners whether the armor struck by a hit or graze is metal.
 */
using System;

namespace Vellezo.Cent.Combat.Fighters.Depiction
{ 
    public class ArmorHitEventArgs : EventArgs
    {
        public ArmorHitEventArgs(bool isMetal)
        {
            IsMetal = isMetal;
        }

        public bool IsMetal { get; private set; }
    } 
}
