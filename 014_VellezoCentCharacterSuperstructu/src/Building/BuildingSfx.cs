/*
 * Plays one configured sound through the given audio wrapper each time the building model raises
 * TurnExecuted. The subscription is made once in the constructor, and the event arguments are
 * ignored.
 */
using System;
using Vellezo.Cent.Audio;

namespace Vellezo.Cent.CharacterSuperstructure.Building
{
    public class BuildingSfx
    {
        private readonly AudioWrapperSfx sfxPlayer;
        private readonly AudioEvent buildingSound;

        public BuildingSfx(BuildingModel model, AudioWrapperSfx sfxPlayer, AudioEvent buildingSound)
        {
            this.sfxPlayer = sfxPlayer;
            this.buildingSound = buildingSound;
            model.TurnExecuted += Model_TurnExecuted;
        }

        private void Model_TurnExecuted(object sender, EventArgs e)
        {
            sfxPlayer.Play(buildingSound);
        }
    }
}
