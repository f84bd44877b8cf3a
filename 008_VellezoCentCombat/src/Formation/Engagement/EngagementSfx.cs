/*
 * Plays battle sound effects in response to advantage events from an EngagementModel, with
 * handlers attached in the constructor. The player's and the enemy's advantage-ready events both
 * play the same superiority sound. A performed advantage plays its own sound only when at least
 * one advantage succeeded.
 */
using Vellezo.Cent.Audio;
using Vellezo.Cent.Combat.Formation.Clash;

namespace Vellezo.Cent.Combat.Formation.Engagement
{
    public class EngagementSfx
    {
        private AudioWrapperSfx sfxPlayer;
        private BattleSoundSet battleSounds;

        public EngagementSfx(EngagementModel model, AudioWrapperSfx sfxPlayer, BattleSoundSet battleSounds)
        {
            this.sfxPlayer = sfxPlayer;
            this.battleSounds = battleSounds;

            model.PlayerAdvantageReady += Model_PlayerAdvantageReady;
            model.EnemyAdvantageReady += Model_EnemyAdvantageReady;
            model.AdvantagePerformed += Model_AdvantagePerformed;
        }

        private void Model_PlayerAdvantageReady(object sender, System.EventArgs e)
        {
            sfxPlayer.Play(battleSounds.MomentumSuperiority);
        }
        
        private void Model_EnemyAdvantageReady(object sender, System.EventArgs e)
        {
            sfxPlayer.Play(battleSounds.MomentumSuperiority);
        }
        
        /// <summary>
        /// A result with zero successful advantages plays nothing.
        /// </summary>
        private void Model_AdvantagePerformed(object sender, ResultAdvantage result)
        {
            if(result.SuccessfulAdvantages > 0)
            {
                sfxPlayer.Play(battleSounds.AdvantagePressed);
            }
        }
    }
}
