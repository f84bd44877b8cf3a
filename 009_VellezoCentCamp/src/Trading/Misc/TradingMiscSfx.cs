/*
 * Plays audio for the trading model's events. The money sound plays after each completed trade,
 * and a separate sound plays when a slave is freed, because FreeSlave raises only SlaveFreed. The
 * handlers are attached in the constructor, so sounds play from the moment the object exists.
 */
using Vellezo.Cent.Audio;
using System;

namespace Vellezo.Cent.Camp.Trading.Misc
{
    public class TradingMiscSfx
    {
        private AudioWrapperSfx sfxPlayer;
        private AudioEvent moneySound;
        private AudioEvent slaveFreed;

        public TradingMiscSfx(TradingMiscModel model, AudioWrapperSfx sfxPlayer, AudioEvent moneySound, AudioEvent slaveFreed)
        {
            this.sfxPlayer = sfxPlayer;
            this.moneySound = moneySound;
            this.slaveFreed = slaveFreed;
            model.TransactionCompleted += Model_TransactionCompleted;
            model.SlaveFreed += Model_SlaveFreed; ;
        }

        private void Model_SlaveFreed(object sender, EventArgs e)
        {
            sfxPlayer.Play(slaveFreed);
        }

        private void Model_TransactionCompleted(object sender, EventArgs e)
        {
            sfxPlayer.Play(moneySound);
        }
    }
}
