/*
 * Builds one opening hail for a player and an enemy formation. It creates a hail with helpers from
 * the shared battle setup, a model over it, a sound listener and finally the controller, which
 * starts the flow in its constructor.
 */
using Vellezo.Cent.Audio;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Throws {
    public class OpeningHailFactory : ScriptableObject {
        [SerializeField] private BattleCommonSetup battleCommonSetup;

        [Space]
        [SerializeField] private AudioService audioService;
        [SerializeField] private BattleSoundSet battleSounds;

        public OpeningHailController MakeController(PlayerFightingUnit playerFormation,
            EnemyFightingUnit enemyFormation, IOpeningHailView view) {
            OpeningHail hail = new OpeningHail(playerFormation, enemyFormation, new HailHelpersFactory(battleCommonSetup));
            OpeningHailModel model = new OpeningHailModel(hail);

            // The sound object is not stored here; its handler on the model's throw event keeps it
            // reachable.
            new OpeningHailSfx(model, audioService.SfxPlayer, battleSounds);

            return new OpeningHailController(view, model);
        }

        private void OnValidate() {
            return;
        }
    }
}
