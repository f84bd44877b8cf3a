/*
 * Plays one configured sound each time the given selection model raises IntensityChanged, which
 * happens on any intensity increase or decrease.
 */
using Vellezo.Cent.Audio;
using System;
namespace Vellezo.Cent.Camp.Training
{
    public class TrainingSelectionSfx
    {
        /// <summary>
        /// Subscribes in the constructor, and nothing here removes the handler.
        /// </summary>
        public TrainingSelectionSfx(TrainingSelectionModel model, AudioWrapperSfx sfxPlayer, AudioEvent intensityChangedSound)
        {
            this.sfxPlayer = sfxPlayer;
            this.intensityChangedSound = intensityChangedSound;
            model.IntensityChanged += Model_IntensityChanged;
        }

        private void Model_IntensityChanged(object sender, EventArgs e)
        {
            sfxPlayer.Play(intensityChangedSound);
        }

        private AudioWrapperSfx sfxPlayer;
        private AudioEvent intensityChangedSound;
    }
}
