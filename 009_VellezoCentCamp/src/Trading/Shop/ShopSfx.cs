/*
 * Plays the configured money sound through the given SFX player whenever the model reports a
 * completed buy or sell. The object is kept alive by that event subscription.
 */
using Vellezo.Cent.Audio;
using System;

namespace Vellezo.Cent.Camp.Trading.Shop
{
    public class ShopSfx
    {

        private AudioWrapperSfx sfxPlayer;
        private AudioEvent moneySound;

        public ShopSfx(ShopModel model, AudioWrapperSfx sfxPlayer, AudioEvent moneySound)
        {
            this.sfxPlayer = sfxPlayer;
            this.moneySound = moneySound;

            model.TransactionCompleted += Model_TransactionCompleted;
        }

        private void Model_TransactionCompleted(object sender, EventArgs e)
        {
            sfxPlayer.Play(moneySound);
        }

    }

}
