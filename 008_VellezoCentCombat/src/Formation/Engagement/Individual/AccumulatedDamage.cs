/*
 * Tallies the losses of both sides of an individual conflict in attacker and defender terms, while
 * callers report damage from the player's or the enemy's side. The flag fixed at construction maps
 * one view onto the other. ResetDamage zeroes both tallies and also runs in the constructor.
 */
namespace Vellezo.Cent.Combat.Formation.Engagement.Individual {
    public class AccumulatedDamage {
        private readonly bool isPlayerAttacker;
        private int attackerLoss;
        private int defenderLoss;

        public AccumulatedDamage(bool isPlayerAttacker) {
            this.isPlayerAttacker = isPlayerAttacker;
            ResetDamage();
        }

        public bool IsPlayerAttacker => isPlayerAttacker;

        public int AttackerLoss {
            get => attackerLoss;
            set => attackerLoss = value;
        }
        public int DefenderLoss { 
            get => defenderLoss;
            set => defenderLoss = value;
        }

        /// <summary>
        /// Example: with isPlayerAttacker false, AddDamageToPlayer(3) adds 3 to DefenderLoss, and
        /// AddDamageToEnemy(3) would add it to AttackerLoss.
        /// </summary>
        public void AddDamageToPlayer(int damage){
            if (isPlayerAttacker) {
                attackerLoss += damage;
            }
            else {
                defenderLoss += damage;
            }
        }

        public void AddDamageToEnemy(int damage) {
            if (isPlayerAttacker) {
                defenderLoss += damage;
            }
            else {
                attackerLoss += damage;
            }
        }

        public void ResetDamage() {
            attackerLoss = defenderLoss = 0;
        }
    }
}
