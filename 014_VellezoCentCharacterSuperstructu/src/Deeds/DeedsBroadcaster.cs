using System;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Deeds
{
    /// <summary>
    /// A simple object that groups events related to the player's and person's deeds
    /// </summary>
    public class DeedsBroadcaster : ScriptableObject, IDeedsBroadcaster
    {
        public event EventHandler<DecorationWonEventArgs> DecorationWonPlayer;
        public event EventHandler<DecorationWonEventArgs> DecorationWonPerson;

        /// <summary>
        /// Sets the register to send events to this receiver
        /// </summary>
        public void ListenPlayer(DeedsRegister deedsPlayer)
        {
            deedsPlayer.Decorations.DecorationWon += Decorations_DecorationWonPlayer;
        }

        /// <summary>
        /// Sets the register to send events to this receiver
        /// </summary>
        public void ListenPerson(DeedsRegister deedsPerson)
        {
            deedsPerson.Decorations.DecorationWon += Decorations_DecorationWonPerson;
        }

        /// <summary>
        /// Passes the original sender and args on unchanged, so subscribers still receive the
        /// DecorationCase that changed.
        /// </summary>
        private void Decorations_DecorationWonPlayer(object sender, DecorationWonEventArgs e)
        {
            DecorationWonPlayer?.Invoke(sender, e);
        }

        private void Decorations_DecorationWonPerson(object sender, DecorationWonEventArgs e)
        {
            DecorationWonPerson?.Invoke(sender, e);
        }
    }
}
