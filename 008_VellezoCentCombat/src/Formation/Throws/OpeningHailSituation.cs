/*
 * Bundles what the view needs about one side of the opening hail: battalion, thrower, leader,
 * effects tracker and damage register, all fixed at construction. One constructor exists for each
 * formation type, and in both the formation itself serves as the thrower.
 */
using Vellezo.Cent.Combat.Fighters.Effects;
using Vellezo.Cent.Combat.Formation.Battalions;

namespace Vellezo.Cent.Combat.Formation.Throws {
    public class OpeningHailSituation {
        private readonly Battalion battalion;
        private readonly IHailThrower thrower;
        private readonly IFormationLeader leader;

        private readonly IEffectsTracker effectsTracker;
        private readonly HailDamage damage;


        /// <summary>
        /// The player side takes its leader from PlayerLeader.
        /// </summary>
        public OpeningHailSituation(PlayerFightingUnit playerFormation, IEffectsTracker effectsTracker, HailDamage damage) {
            this.battalion = playerFormation.Battalion;
            this.thrower = playerFormation;
            this.leader = playerFormation.PlayerLeader;

            this.effectsTracker = effectsTracker;
            this.damage = damage;
        }

        /// <summary>
        /// The enemy side takes its leader from Leader; otherwise this mirrors the player
        /// constructor.
        /// </summary>
        public OpeningHailSituation(EnemyFightingUnit enemyFormation, IEffectsTracker effectsTracker, HailDamage damage) {
            this.battalion = enemyFormation.Battalion;
            this.thrower = enemyFormation;
            this.leader = enemyFormation.Leader;

            this.effectsTracker = effectsTracker;
            this.damage = damage;
        }

        public Battalion Battalion => battalion;

        public IHailThrower Thrower => thrower;

        public IFormationLeader Leader => leader;

        public IEffectsTracker EffectsTracker => effectsTracker;

        public HailDamage Damage => damage;
    }
}
