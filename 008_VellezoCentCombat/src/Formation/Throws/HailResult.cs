/*
 * Pairs the hail damage suffered by the player and by the enemy into one read-only result object.
 */
namespace Vellezo.Cent.Combat.Formation.Throws
{
    public class HailResult
    {
        private readonly HailDamage damageToPlayer;
        private readonly HailDamage damageToEnemy;

        public HailResult(HailDamage damageToPlayer, HailDamage damageToEnemy)
        {
            this.damageToPlayer = damageToPlayer;
            this.damageToEnemy = damageToEnemy;
        }

        public HailDamage DamageToPlayer => damageToPlayer;

        public HailDamage DamageToEnemy => damageToEnemy;
    }
}
