/*
 * Relays decoration wins. It listens to a player's DeedsRegister or a person's DeedsRegister and
 * exposes one DecorationWon event for each of the two sides.
 */
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Deeds
{
    public interface IDeedsBroadcaster
    {
        event EventHandler<DecorationWonEventArgs> DecorationWonPlayer;
        event EventHandler<DecorationWonEventArgs> DecorationWonPerson;

        void ListenPlayer(DeedsRegister deedsPlayer);

        void ListenPerson(DeedsRegister deedsPerson);
    }
}
