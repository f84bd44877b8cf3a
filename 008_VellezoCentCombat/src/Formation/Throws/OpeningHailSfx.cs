/*
 * Plays one sound per throw result. It listens only to the model's throw-performed event, so
 * initiative and kills rolls make no sound here.
 */
using Vellezo.Cent.Audio;

namespace Vellezo.Cent.Combat.Formation.Throws {
    public class OpeningHailSfx {
        private readonly AudioWrapperSfx sfxPlayer;
        private readonly BattleSoundSet battleSounds;

        public OpeningHailSfx(OpeningHailModel model, AudioWrapperSfx sfxPlayer, BattleSoundSet battleSounds) {
            this.sfxPlayer = sfxPlayer;
            this.battleSounds = battleSounds;

            model.ThrowPerformed += Model_ThrowPerformed;
        }

        /// <summary>
        /// A failed roll plays the miss sound whatever the reduced flag says. A successful roll
        /// plays the reduced-hit or the full-hit sound.
        /// </summary>
        private void Model_ThrowPerformed(object sender, ResultThrow result) {
            if (result.Roll.IsSuccessful) {
                if (result.IsReducedDamage) {
                    sfxPlayer.Play(battleSounds.HailHitReduced);
                } else {
                    sfxPlayer.Play(battleSounds.HailHit);
                }
            } else {
                sfxPlayer.Play(battleSounds.HailMiss);
            }
        }
    }
}
