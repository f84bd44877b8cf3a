/*
 * Relays player events to listeners that outlive any one Player. ListenPlayer subscribes private
 * handlers to the character's Ko event, the player's rank change, altar building, slave freeing
 * and art buying. Each handler re-raises the matching public event with the original sender and
 * args. PlayerCreated has no source here; PlayerAccessor raises it through OnPlayerCreated after
 * building a player. UnlistenPlayer removes the same five handlers and ignores null.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.NonAbilities.Info;
using Vellezo.Cent.CharacterSuperstructure.Expertise;
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Accessors
{
    public class PlayerBroadcaster
    {
        //Events

        public event EventHandler<Player> PlayerCreated;

        public event EventHandler<CharacterKoEventArgs> PlayerKo;
        public event EventHandler RankChanged;
        public event EventHandler AltarBuilt;
        public event EventHandler SlaveFreed;
        public event EventHandler ArtBought;

        public void OnPlayerCreated(Player player)
        {
            // The sender is the broadcaster, and the new Player travels as the event argument.
            PlayerCreated?.Invoke(this, player);
        }

        /// <summary>
        /// Listening to the same player twice doubles every relay. PlayerAccessor calls this once
        /// per new player, after unlistening the previous one.
        /// </summary>
        public void ListenPlayer(Player player)
        {
            player.ContainedCharacter.Ko += ContainedCharacter_Ko;
            player.RankChanged += Player_RankChanged;
            player.PreviouslyBuiltAltars.AltarBuilt += PreviouslyBuiltAltars_AltarBuilt;
            player.PersonalProperty.SlaveFreed += PersonalProperty_SlaveFreed;
            player.PersonalProperty.ArtBought += PersonalProperty_ArtBought;
        }

        public void UnlistenPlayer(Player player)
        {
            if (player != null)
            {
                player.ContainedCharacter.Ko -= ContainedCharacter_Ko;
                player.RankChanged -= Player_RankChanged;
                player.PreviouslyBuiltAltars.AltarBuilt -= PreviouslyBuiltAltars_AltarBuilt;
                player.PersonalProperty.SlaveFreed -= PersonalProperty_SlaveFreed;
                player.PersonalProperty.ArtBought -= PersonalProperty_ArtBought;
            }
        }

        private void ContainedCharacter_Ko(object sender, CharacterKoEventArgs e)
        {
            PlayerKo?.Invoke(sender, e);
        }

        private void Player_RankChanged(object sender, EventArgs e)
        {
            RankChanged?.Invoke(sender, e);
        }

        private void PreviouslyBuiltAltars_AltarBuilt(object sender, EventArgs e)
        {
            AltarBuilt?.Invoke(sender, e);
        }

        private void PersonalProperty_SlaveFreed(object sender, EventArgs e)
        {
            SlaveFreed?.Invoke(sender, e);
        }

        private void PersonalProperty_ArtBought(object sender, EventArgs e)
        {
            ArtBought?.Invoke(sender, e);
        }
    }
}
